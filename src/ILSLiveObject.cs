using UnityEngine;

/// <summary>
/// Base of the objects placed on the live pitch: the ball and the broadcast camera.
/// </summary>
public class ILSLiveObject : MonoBehaviour
{
}
