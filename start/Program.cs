// The start: loads the intro scene, steps frames and reads typed commands, each standing for a touch on the screen.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public const float Frame = 1f / 30f;

	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		// The intro plays until it loads the main scene.
		for (int i = 0; i < 900 && Application.loadedLevel != 1; i++)
			Engine.Step(Frame);
		Idle();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (!Run(line, Console.Out))
				break;
		}
	}

	// One typed command; false on quit.
	public static bool Run(string line, TextWriter output)
	{
		string[] a = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0)
			return true;
		switch (a[0])
		{
		case "click":
			GameObject target = FindObject(a[1]);
			if (target == null)
				output.WriteLine("no object " + a[1]);
			else if (a.Length < 3)
				output.WriteLine("click OBJECT HANDLER [ARG]");
			else
			{
				string[] h = a[2].Split(' ', 2);
				// The touch lands just inside the object's start, where the engine's ray would report it.
				UICamera.lastHit.point = target.transform.position + Vector3.right * 0.01f;
				// A touch outside the control that holds a selected input takes the focus from it (its onDeselect runs).
				foreach (UIInput i in Engine.Roots.SelectMany(r => r.GetComponentsInChildren<UIInput>(true)))
					if (i.selected && !i.transform.parent.GetComponentsInChildren<Transform>(true).Contains(target.transform))
						i.selected = false;
				if (h.Length == 1)
					target.SendMessage(h[0], SendMessageOptions.DontRequireReceiver);
				else
					target.SendMessage(h[0], int.TryParse(h[1], out int n) ? n : h[1], SendMessageOptions.DontRequireReceiver);
			}
			break;
		case "type":
			int dot = a.Length > 1 ? a[1].LastIndexOf('.') : -1;
			GameObject obj = dot > 0 ? FindObject(a[1].Substring(0, dot)) : null;
			UIInput input = obj == null ? null : obj.GetComponents<Component>()
				.Select(c => c.GetType().GetField(a[1].Substring(dot + 1), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(c) as UIInput)
				.FirstOrDefault(i => i != null);
			if (input == null)
				output.WriteLine("no input " + (a.Length > 1 ? a[1] : ""));
			else
				input.value = a.Length > 2 ? a[2] : "";
			break;
		case "set":
			GameObject widget = a.Length > 2 ? FindObject(a[1]) : null;
			UISlider slider = widget?.GetComponent<UISlider>();
			UIPopupList list = widget?.GetComponent<UIPopupList>();
			if (slider != null && float.TryParse(a[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f))
				slider.value = f;
			else if (list != null && list.enabled && int.TryParse(a[2], out int item) && item >= 0 && item < list.items.Count)
				list.value = list.items[item];
			else
				output.WriteLine("set OBJECT VALUE: a slider's value (0 to 1) or the number of a popup list's entry");
			break;
		case "key":
			Engine.KeyUp((KeyCode)Enum.Parse(typeof(KeyCode), a[1]));
			Engine.Step(Frame);
			break;
		case "wait":
			for (float t = 0; t < float.Parse(a[1], System.Globalization.CultureInfo.InvariantCulture); t += Frame)
				Engine.Step(Frame);
			break;
		case "show":
			Show(output);
			break;
		case "quit":
			return false;
		default:
			output.WriteLine("commands: click OBJECT HANDLER [ARG] | type OBJECT.FIELD TEXT | set OBJECT VALUE | key NAME | wait SECONDS | show | quit");
			return true;
		}
		Idle();
		return true;
	}

	// Steps frames until no request is in flight or waiting, for at most a minute of game time; a reply on its way is waited for.
	public static void Idle()
	{
		int quiet = 0;
		for (int i = 0; i < 1800 && quiet < 15; i++)
		{
			for (int t = 0; Engine.WebRequestsInFlight > 0 && t < 5000; t++)
				System.Threading.Thread.Sleep(1);
			Engine.Step(Frame);
			bool busy = Engine.WebRequestsInFlight > 0 || (ILSWebServer.m_listRequest != null && ILSWebServer.m_listRequest.Count > 0);
			quiet = busy ? 0 : quiet + 1;
		}
	}

	public static GameObject FindObject(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go != null)
			return go;
		return Engine.Roots.SelectMany(r => r.GetComponentsInChildren<Transform>(true)).Select(t => t.gameObject)
			.Where(g => g.name == name).OrderByDescending(g => g.activeInHierarchy).FirstOrDefault();
	}

	public static void Show(TextWriter output)
	{
		ILSPanelManager pm = UnityEngine.Object.FindObjectOfType<ILSPanelManager>();
		if (pm != null)
			output.WriteLine("panel: " + pm.GetCurPanel());
		foreach (ILSCtrl c in Engine.Roots.SelectMany(r => r.GetComponentsInChildren<ILSCtrl>(false)).Where(c => c.name.StartsWith("ILSCtrlPopup") || c.name.StartsWith("ILSPopup")))
			output.WriteLine("popup: " + c.name);
		foreach (UILabel l in Engine.Roots.SelectMany(r => r.GetComponentsInChildren<UILabel>(false)))
			if (!string.IsNullOrEmpty(l.text))
				output.WriteLine("  " + Path(l.transform) + ": " + l.text);
	}

	static string Path(Transform t)
	{
		return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
	}
}
