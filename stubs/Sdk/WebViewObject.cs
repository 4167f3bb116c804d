// Stand-in for the unity-webview plugin: no page is shown; the view holds its address and history.
using System;
using System.Collections.Generic;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public string url;
	Stack<string> m_stackBack = new Stack<string>(), m_stackForward = new Stack<string>();

	/// <summary>
	/// Ignores its arguments, so no callback runs; the plugin calls them for messages, errors and
	/// page loads.
	/// </summary>
	public void Init(Action<string> cb, bool transparent, string ua, Action<string> err, Action<string> ld, bool enableWKWebView) { }

	public void LoadURL(string url)
	{
		if (this.url != null) m_stackBack.Push(this.url);
		m_stackForward.Clear();
		this.url = url;
	}

	public void SetMargins(int left, int top, int right, int bottom) { }
	public void SetVisibility(bool v) { }
	public bool CanGoBack() { return m_stackBack.Count > 0; }
	public bool CanGoForward() { return m_stackForward.Count > 0; }

	public void GoBack()
	{
		if (!CanGoBack()) return;
		m_stackForward.Push(url);
		url = m_stackBack.Pop();
	}

	public void GoForward()
	{
		if (!CanGoForward()) return;
		m_stackBack.Push(url);
		url = m_stackForward.Pop();
	}
}
