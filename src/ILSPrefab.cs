using UnityEngine;

/// <summary>
/// Hides the object as soon as it wakes, so a prefab placed in the scene starts hidden until code
/// shows it.
/// </summary>
public class ILSPrefab : MonoBehaviour 
{
	// Use this for initialization
	void Awake () 
	{
		gameObject.SetActive(false);
	}
}
