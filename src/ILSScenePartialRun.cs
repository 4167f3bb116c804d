/*
 * When this object sits at the top of the hierarchy and no object named Root exists, it
 * deactivates itself and loads the first scene in the build instead.
 */
using UnityEngine;
using LitJson;

using ILoveSoccer;


public class ILSScenePartialRun : MonoBehaviour
{
	void Awake()
	{
		if (transform.parent == null && GameObject.Find ("Root") == null ) 
		{
			gameObject.SetActive(false);
			Application.LoadLevel(0);
			return;
		}
	}
}
