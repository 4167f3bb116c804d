/*
 * Clicking this object calls close on the assigned scale animation.
 */
using UnityEngine;

public class ILSScaleAnimaiton_Close : MonoBehaviour {

	public ILSScaleAnimation anim;

	void OnClick()
	{
		anim.close();
	}
}
