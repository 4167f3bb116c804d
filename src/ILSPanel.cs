/*
 * Base behaviour for UI panels. It provides two consume-on-read refresh flags that Update turns
 * into calls to the virtual hooks OnUpdateCard and OnUpdatePanel. It keeps a small request-state
 * record for messages. It also has static helpers that select tab toggles by the name "btnTab"
 * plus a number.
 */
using System;
using UnityEngine;

public class ILSPanel : MonoBehaviour
{
    public ILoveSoccer.eILSBGM  m_BGM = ILoveSoccer.eILSBGM.NONE;
    public Color m_BgColor = Color.white;

    protected bool m_bInit = false;
    //! Panel Data
    protected bool m_bUpdatePanel = false;
    /// <summary>
    /// Reading the flag returns it and clears it, so a second read in the same frame yields false.
    /// </summary>
    public bool bUpdatePanel
    {
        get
        {
            bool ret = m_bUpdatePanel;
            m_bUpdatePanel = false;
            return ret;
        }
        set { m_bUpdatePanel = value; }
    }
    //! Card Data
    protected bool m_bUpdateCard = false;
    public bool bUpdateCard
    {
        get
        {
            bool ret = m_bUpdateCard;
            m_bUpdateCard = false;
            return ret;
        }
        set { m_bUpdateCard = value; }
    }

    //! Message
    protected struct sMsgComp
    {
        /// <summary>
        /// state is 1 while a request is pending and 0 when free; idx holds the request id, or -1
        /// when free.
        /// </summary>
        public int  state;
        public int  idx;
        public void Request(int id)
        {
            state = 1;
            idx = id;
        }
        public void Recevie()
        {
            state = 0;
            idx = -1;
        }
        public bool IsEnable()
        {
            // True only when no request is pending.
            return (state == 0) ? true : false;
        }
    }
    protected sMsgComp  m_Msg;

    protected virtual void Awake() 
    {
        // Starts the record free, so subclasses that override Awake need to call this base method.
        m_Msg.Recevie();
    }

    protected virtual void OnEnable()
    {
        m_bInit = true;
        // Both flags are set so the next Update runs each hook once, the card hook first.
        bUpdateCard = true;
        bUpdatePanel = true;
        ILSSingleton<ILSCtrlManager>.inst.SetBackgroundColor(m_BgColor);
    }
    protected virtual void Update()
    {
        // The read clears the flag before the hook runs, so a hook that sets its flag again runs
        // once more on the next frame.
        if (bUpdateCard == true)
        {
            OnUpdateCard();
        }
        if (bUpdatePanel == true)
        {
            OnUpdatePanel();
        }
    }
    protected virtual void OnUpdateCard() { }
    protected virtual void OnUpdatePanel() { }

    public virtual void EnableControl(Boolean bEnable) { }

    public virtual void SetList(object list) { }

	public static void InitToggle()
	{
		// Selects every toggle named "btnTab1" in all groups; the overload limits this to one
		// group.
		for (int i = 0; i < UIToggle.list.size; i++)
		{
            if (UIToggle.list[i].gameObject.name == "btnTab1")
			{
				UIToggle.list[i].value = true;
			}
		}
	}

	public static void InitToggle(int nGroup)
	{
		for (int i = 0; i < UIToggle.list.size; i++)
		{
			if (UIToggle.list[i].group == nGroup && UIToggle.list[i].gameObject.name == "btnTab1")
			{
				UIToggle.list[i].value = true;
			}
		}
	}

    public static void SetToggle(int nGroup, int nIndex)
    {
        for (int i = 0; i < UIToggle.list.size; i++)
        {
            // For example, SetToggle(2, 3) selects the toggle named "btnTab3" in group 2.
            if (UIToggle.list[i].group == nGroup && UIToggle.list[i].gameObject.name == string.Format("btnTab{0}", nIndex))
            {
                UIToggle.list[i].value = true;
            }
        }
    }
}
