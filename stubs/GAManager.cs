// Stand-in for the analytics service (not its SDK): each design event is logged and kept, in
// order, so that a run can read what the screens reported.
using System.Collections.Generic;
using UnityEngine;

public class GAManager : SingeltonBase<GAManager>
{
    public readonly List<string> events = new List<string>();

    public void LogDesignEvent(string eventId)
    {
        events.Add(eventId);
        Debug.Log("GAManager: design event " + eventId);
    }
}
