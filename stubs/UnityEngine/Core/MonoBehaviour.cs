// Stand-in for Unity's MonoBehaviour, coroutines and yield instructions (engine stand-in; Unity can't be had here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal object wait;
        internal float due;
        internal bool done;
        internal string method;
    }
    /// <summary>
    /// Unlike Unity, where WaitForSecondsRealtime derives from CustomYieldInstruction and so is
    /// itself an IEnumerator, this stub makes it a plain YieldInstruction.
    /// </summary>
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public class WaitForSecondsRealtime : YieldInstruction { internal float seconds; public WaitForSecondsRealtime(float time) { seconds = time; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public partial class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal void Enable() { Engine.Call(this, "OnEnable"); }
        internal void Disable() { Engine.Call(this, "OnDisable"); }

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this };
            c.stack.Push(routine);
            coroutines.Add(c);
            Engine.Step(c);
            return c;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var mi = Engine.FindMethod(GetType(), methodName, value);
            var c = StartCoroutine((IEnumerator)mi.Invoke(this, mi.GetParameters().Length == 0 ? null : new[] { value }));
            c.method = methodName;
            return c;
        }
        public void StopCoroutine(Coroutine c) { if (c != null) { c.done = true; coroutines.Remove(c); } }
        public void StopCoroutine(IEnumerator e) { foreach (var c in coroutines.Where(c => c.stack.Contains(e)).ToArray()) StopCoroutine(c); }
        public void StopCoroutine(string methodName) { foreach (var c in coroutines.Where(c => c.method == methodName).ToArray()) StopCoroutine(c); }
        public void StopAllCoroutines() { foreach (var c in coroutines.ToArray()) StopCoroutine(c); }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.timers.Add(new Engine.Timer { due = Time.time + time, owner = this, method = methodName, repeat = repeatRate });
        }
        public void CancelInvoke() { Engine.timers.RemoveAll(t => t.owner == (object)this); }
        public void CancelInvoke(string methodName) { Engine.timers.RemoveAll(t => t.owner == (object)this && t.method == methodName); }
        public bool IsInvoking(string methodName) { return Engine.timers.Any(t => t.owner == (object)this && t.method == methodName); }
        public bool IsInvoking() { return Engine.timers.Any(t => t.owner == (object)this && t.method != null); }
    }
}
