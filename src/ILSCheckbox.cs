using UnityEngine;

/// <summary>
/// The selection of a group of ILSCheckboxOption rows, kept on their parent.
/// </summary>
public class ILSCheckbox : MonoBehaviour
{
	[System.NonSerialized] public GameObject kSelected;
}
