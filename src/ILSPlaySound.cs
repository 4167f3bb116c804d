using UnityEngine;
using ILoveSoccer;

/// <summary>
/// Attach this script to UI controls to respond to various events and play their assigned audio clips.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Play Sound")]
public class ILSPlaySound : MonoBehaviour
{
	/// <summary>
	/// OnMouseOver and OnMouseOut both come from OnHover. OnPress and OnRelease both come from
	/// OnPress.
	/// </summary>
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnEnable,
	}

	public Trigger trigger;
	public ILoveSoccer.eILSAudioClip audioClip = eILSAudioClip.Base; // 기본 사운드 클립

	/// <summary>
	/// NGUI delivers events as messages, which also reach disabled components, hence the enabled
	/// check.
	/// </summary>
	void OnEnable () { if (enabled && trigger == Trigger.OnEnable) ILSSingleton<ILSAudioManager>.inst.PlayAudioClip(audioClip, 1.0f, 1.0f); }
	void OnHover (bool isOver) { if (enabled && ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut)))  ILSSingleton<ILSAudioManager>.inst.PlayAudioClip(audioClip, 1.0f, 1.0f); }
	void OnPress (bool isPressed) { if (enabled && ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease)))  ILSSingleton<ILSAudioManager>.inst.PlayAudioClip(audioClip, 1.0f, 1.0f); }
	void OnClick () { if (enabled && trigger == Trigger.OnClick)  ILSSingleton<ILSAudioManager>.inst.PlayAudioClip(audioClip, 1.0f, 1.0f); }
}
