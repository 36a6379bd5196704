// Stands in for MonsterLove's StateMachine<T> and StateMapping: states of an enum, their <State>_Enter/_Exit/_Update/_FixedUpdate methods found on the owner by name.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace MonsterLove.StateMachine
{
    /// <summary>One state and the owner's methods for it (each may be missing).</summary>
    public class StateMapping
    {
        public object state;
        internal Action Enter, Exit, Update, FixedUpdate;

        internal StateMapping(object state, MonoBehaviour owner)
        {
            this.state = state;
            Enter = Find(owner, state + "_Enter");
            Exit = Find(owner, state + "_Exit");
            Update = Find(owner, state + "_Update");
            FixedUpdate = Find(owner, state + "_FixedUpdate");
        }

        static Action Find(MonoBehaviour owner, string name)
        {
            var m = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null || m.ReturnType != typeof(void)) return null;
            return (Action)Delegate.CreateDelegate(typeof(Action), owner, m);
        }
    }

    internal interface IStateMachineUpdate
    {
        void Update();
        void FixedUpdate();
    }

    /// <summary>A state machine over the enum T, driven each frame by a runner on the owner's GameObject.</summary>
    public class StateMachine<T> : IStateMachineUpdate where T : struct, IConvertible, IComparable
    {
        readonly Dictionary<T, StateMapping> stateLookup = new Dictionary<T, StateMapping>();
        StateMapping currentState;

        StateMachine(MonoBehaviour component)
        {
            foreach (T value in Enum.GetValues(typeof(T)))
                if (!stateLookup.ContainsKey(value)) stateLookup.Add(value, new StateMapping(value, component));
        }

        /// <summary>Makes a machine for the component and enters startState (its _Enter runs).</summary>
        public static StateMachine<T> Initialize(MonoBehaviour component, T startState)
        {
            var runner = component.GetComponent<StateMachineRunner>();
            if (runner == null) runner = component.gameObject.AddComponent<StateMachineRunner>();
            var fsm = new StateMachine<T>(component);
            runner.machines.Add(fsm);
            fsm.ChangeState(startState);
            return fsm;
        }

        /// <summary>The current state.</summary>
        public T State { get { return (T)currentState.state; } }

        /// <summary>Leaves the current state (_Exit) and enters newState (_Enter); nothing happens if newState is the current state.</summary>
        public void ChangeState(T newState)
        {
            var next = stateLookup[newState];
            if (currentState == next) return;
            if (currentState != null && currentState.Exit != null) currentState.Exit();
            currentState = next;
            if (currentState.Enter != null) currentState.Enter();
        }

        void IStateMachineUpdate.Update() { if (currentState != null && currentState.Update != null) currentState.Update(); }
        void IStateMachineUpdate.FixedUpdate() { if (currentState != null && currentState.FixedUpdate != null) currentState.FixedUpdate(); }
    }

    /// <summary>Calls the current state's _Update and _FixedUpdate of every machine of its GameObject, each frame.</summary>
    internal class StateMachineRunner : MonoBehaviour
    {
        [NonSerialized] internal List<IStateMachineUpdate> machines = new List<IStateMachineUpdate>();

        void FixedUpdate()
        {
            for (int i = 0; i < machines.Count; i++) machines[i].FixedUpdate();
        }

        void Update()
        {
            for (int i = 0; i < machines.Count; i++) machines[i].Update();
        }
    }
}
