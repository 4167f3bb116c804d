/*
 * Context menu: each click handler switches the panel manager to one panel (shop, mail, cabinet,
 * mission, friend, option or association) and then calls DisableCtrl. A background click calls
 * only DisableCtrl, which does nothing on its own.
 */
using UnityEngine;

public class ILSCtrlContextMenu : ILSCtrl
{
    public enum eButtonType { Club, Message, Notice, Search, Option }

    public UISprite[] m_sprNewAlarm;

    void DisableCtrl()
    {
    }

    void OnClickBackground()
    {
        DisableCtrl();
    }

    void OnClickShop()
    {
        ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Shop);
        DisableCtrl();
    }

    void OnClickMail()
    {
        ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Mail);
        DisableCtrl();
    }

    void OnClickCabinet()
    {
        ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Cabinet);
        DisableCtrl();
    }

    void OnClickMission()
    {
        ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Mission);
        DisableCtrl();
    }

    void OnClickFriend()
    {
        ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Friend);
        DisableCtrl();
    }

    void OnClickOption()
    {
        ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Option);
        DisableCtrl();
    }

    void OnClickAssosiation()
    {
        ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Assosiation);
        DisableCtrl();
    }
}
