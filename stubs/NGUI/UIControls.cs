// Stand-in for NGUI's input controls (buttons, toggles, input fields, popup lists, sliders), with the project's own additions to UIInput and UIPopupList.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger { OnClick, OnDoubleClick }

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;

	void OnClick() { if (enabled && trigger == Trigger.OnClick) Send(); }
	void OnDoubleClick() { if (enabled && trigger == Trigger.OnDoubleClick) Send(); }

	void Send()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		(target ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIToggle : MonoBehaviour
{
	// The enabled toggles.
	public static BetterList<UIToggle> list = new BetterList<UIToggle>();

	public int group;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool m_bValue;

	public bool value
	{
		get { return m_bValue; }
		set
		{
			if (m_bValue == value) return;
			m_bValue = value;
			// Checking one toggle of a group unchecks the others.
			if (value && group != 0)
				for (int i = 0; i < list.size; i++)
					if (list[i] != this && list[i].group == group) list[i].value = false;
			EventDelegate.Execute(onChange);
		}
	}
	public bool isChecked { get { return value; } set { this.value = value; } }

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }
	// A touch flips it; in a group it only checks.
	void OnClick() { if (group == 0 || !value) value = !value; }
}

[RequireComponent(typeof(BoxCollider))]
public class UIInput : MonoBehaviour
{
	public List<EventDelegate> onSelect = new List<EventDelegate>();
	public List<EventDelegate> onDeselect = new List<EventDelegate>();
	public string value { get; set; } = "";
	public string text { get { return value; } set { this.value = value; } }
	// The project's addition: the text the field takes when it is selected (set by onSelect's receivers).
	public string selectedValue = "";
	bool m_bSelected;

	public bool selected
	{
		get { return m_bSelected; }
		set
		{
			if (m_bSelected == value) return;
			m_bSelected = value;
			if (!value) { EventDelegate.Execute(onDeselect); return; }
			EventDelegate.Execute(onSelect);
			if (!string.IsNullOrEmpty(selectedValue)) this.value = selectedValue;
		}
	}

	void OnSelect(bool isSelected) { selected = isSelected; }
}

public class UIPopupList : MonoBehaviour
{
	// The list whose onChange is running.
	public static UIPopupList current;

	public List<string> items = new List<string>();
	public Font trueTypeFont;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	// The project's addition: when set, enabling the list selects its first item again.
	public bool m_bInitAtEnable = true;
	string m_szValue;

	public string value
	{
		get { return m_szValue; }
		set
		{
			if (m_szValue == value) return;
			m_szValue = value;
			UIPopupList prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}
	public string selection { get { return value; } set { this.value = value; } }

	// The project's addition: the index of the selected item, -1 when none.
	public int GetSelected() { return items.IndexOf(m_szValue); }

	void OnEnable() { if (m_bInitAtEnable && items.Count > 0) value = items[0]; }
}

public class UIProgressBar : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float m_fValue = 1f;
	public float value
	{
		get { return m_fValue; }
		set
		{
			float f = Math.Clamp(value, 0f, 1f);
			if (m_fValue == f) return;
			m_fValue = f;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UISlider : UIProgressBar
{
	public float sliderValue { get { return value; } set { this.value = value; } }
}

public class UIScrollBar : UISlider
{
	public float scrollValue { get { return value; } set { this.value = value; } }
}
