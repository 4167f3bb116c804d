/*
 * Forwards NGUI input events to a named method on a target object through SendMessage. It fires
 * only for the trigger chosen in the inspector and passes the integer parameter. After each send,
 * further sends are blocked for m_fCooldown seconds, and re-enabling the object lifts the block.
 */
using UnityEngine;
using System.Collections;

namespace ILoveSoccer
{
	public class ILSButtonMessage : MonoBehaviour
	{
		public enum Trigger
		{
			OnClick,//!< 클릭 할때만
			OnMouseOver,//!< 마우스가 오버될때
			OnMouseOut,//!< 마우스가 벗어날때
			OnPress,//!< 누를 때
			OnRelease,//!< 누르고 있다가 뗄 때
			OnDoubleClick//!< 더블 클릭
		}
		
		public GameObject target;
		public string functionName;
		public int parameter = 0;
		public Trigger trigger = Trigger.OnClick;
		public bool includeChildren = false;
		public float m_fCooldown = 1.0f;
		
		private bool m_bCooldown = false;
		private bool mStarted = false;
		private bool mHighlighted = false;
		
		void Start() { mStarted = true; }
		
		void OnEnable() 
		{ 
			// Replays the current hover state after re-enabling, so OnMouseOver and OnMouseOut
			// triggers catch up; this is skipped until Start has run.
			if (mStarted && mHighlighted) 
				OnHover(UICamera.IsHighlighted(gameObject)); 
			
			m_bCooldown = false;
		}
		
		void OnHover (bool isOver)
		{
			if (enabled)
			{
				if ((isOver && trigger == Trigger.OnMouseOver) ||
				    (!isOver && trigger == Trigger.OnMouseOut)) 
					Send();
				
				mHighlighted = isOver;
			}
		}
		
		void OnPress (bool isPressed)
		{
			if (enabled)
			{
				if ((isPressed && trigger == Trigger.OnPress) ||  
				    (!isPressed && trigger == Trigger.OnRelease))
					Send();
			}
		}
		
		void OnClick ()
		{
			if (enabled && trigger == Trigger.OnClick) 
				Send(); 
		}
		
		void OnDoubleClick()
		{
			if (enabled && trigger == Trigger.OnDoubleClick) 
				Send(); 
		}
		
		void Send ()
		{
			SendMessage("SendDelayed");
		}
		
		IEnumerator SendDelayed()
		{
			if(m_bCooldown == true)
				yield break;
			
			if (string.IsNullOrEmpty(functionName)) 
				yield break;
			
			// A missing target falls back to this object, and that assignment stays in place for
			// later sends.
			if (target == null)
				target = gameObject;
			
			if (includeChildren )
			{
				// GetComponentsInChildren includes the target's own transform, so the target
				// itself also receives the message.
				Transform[] transforms = target.GetComponentsInChildren<Transform>();
				
				for (int i = 0, imax = transforms.Length; i < imax; ++i)
				{
					Transform t = transforms[i];
					
					t.gameObject.SendMessage(functionName, parameter, SendMessageOptions.DontRequireReceiver);
				}
			}
			else
			{
				target.SendMessage(functionName, parameter, SendMessageOptions.DontRequireReceiver);
			}
			
			// The cooldown starts only after the message has been sent, and only while this object
			// is active.
			if(this != null && this.gameObject.active == true)
			{
				yield return StartCoroutine("CoolDown");
			}
		}

		IEnumerator CoolDown()
		{
			// While the flag is true, SendDelayed exits at its first check, so with the default
			// 1.0 a second click within one second is ignored.
			m_bCooldown = true;
			yield return new WaitForSeconds(m_fCooldown);
			m_bCooldown = false;
		}
	}
}
