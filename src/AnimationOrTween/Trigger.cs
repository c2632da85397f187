/*
 * Declares four enums in the AnimationOrTween namespace. Trigger's fourteen members take implicit
 * values 0 to 13. Direction and DisableCondition are centered on zero at -1, 0 and 1, while
 * EnableCondition runs from 0 to 2.
 */
using UnityEngine;

namespace AnimationOrTween
{
    public enum Trigger
    {
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse
    }

        public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1
    }
        public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2
    }

        public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1
    }
}
