// Stand-in for Unity's yield instructions: what a coroutine may wait on. The frame loop
// (PlayerLoop) resumes the coroutine when the wait is over.
using System;
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => predicate();
    }

    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;
        public WaitForSecondsRealtime(float time) { until = Time.time + time; }
        public override bool keepWaiting => Time.time < until;
    }

    /// <summary>A scene load in progress: done when the frame loop has built the scene.</summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; private set; }
        public float progress => isDone ? 1f : 0.9f;
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        internal void Complete() => isDone = true;
    }
}
