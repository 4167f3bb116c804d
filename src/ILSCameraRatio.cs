/*
 * Widens the camera's view on screens whose height-to-width ratio is above 0.56.
 */
using UnityEngine;

public class ILSCameraRatio : MonoBehaviour
{

    Camera mCamera;


    // Use this for initialization
    void Start()
    {
        mCamera = gameObject.GetComponent<Camera>();

        if (mCamera == null)
        {
            return;
        }

        int scrWidth = Screen.width;
        int scrHeight = Screen.height;
        float aspect = (float)scrHeight / scrWidth;


        // Only the excess over 0.56 counts, times 50: a 1080x1920 screen adds (1.78-0.56)*50,
        // about 61.
        mCamera.fieldOfView += Mathf.Max(0, aspect - 0.56f) * 50;
        mCamera.orthographicSize += Mathf.Max(0, aspect - 0.56f) * 50;
    }
}
