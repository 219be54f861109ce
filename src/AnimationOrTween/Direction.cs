/*
 * Enums that set up tweens and UI-triggered playback: which way to play, whether to disable or
 * enable the target around playback, and which input event starts it. Reverse and Forward use -1
 * and 1, the same values as DisableAfterReverse and DisableAfterForward.
 */
using UnityEngine;
namespace AnimationOrTween
{
    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
        }
    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
        }
    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        }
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
        OnSelectFalse,
        }
}
