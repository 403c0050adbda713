// Stand-in for the Unity engine (not Unity's code): a script. Engine.Step runs its Start, Update,
// Invokes and coroutines.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.clock + time));

        public void CancelInvoke() => Engine.invokes.RemoveAll(call => call.owner == this);

        /// <summary>Runs the routine at once up to its first yield; Engine.Step resumes it a frame later.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.coroutines.Add((this, routine));
        }

        public void StopAllCoroutines() => Engine.coroutines.RemoveAll(c => c.owner == this);
    }
}
