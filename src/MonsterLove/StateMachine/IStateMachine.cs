/*
 * State machine contract: owning MonoBehaviour, current state mapping and in-transition flag, plus
 * Safe/Overwrite modes.
 */
using UnityEngine;

namespace MonsterLove.StateMachine
{
    public enum StateTransition
    {
        Safe = 0,
        Overwrite = 1
    }

    public interface IStateMachine
    {
        MonoBehaviour Component { get; }
        StateMapping CurrentStateMap { get; }
        bool IsInTransition { get; }
    }
}
