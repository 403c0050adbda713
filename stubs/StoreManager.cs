// Stand-in for the in-app billing service (not its SDK): it answers unpaid, so there is nothing to
// restore and nothing is unlocked.
using UnityEngine;

public class StoreManager
{
    public void RestoreCompletedTransactions()
    {
        Debug.Log("StoreManager: no billing service here; nothing to restore");
    }
}
