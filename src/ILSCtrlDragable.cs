/*
 * Passes press and drag events on to the parent object through SendMessage, so the parent's
 * handlers react to this child's input.
 */
using UnityEngine;

public class ILSCtrlDragable : ILSCtrl
{
    void OnPress(bool pressed)
    {
        transform.parent.SendMessage("OnPress", pressed);
    }
    void OnDrag(Vector2 delta)
    {
        transform.parent.SendMessage("OnDrag", delta);
    }
}
