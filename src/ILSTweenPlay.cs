/*
 * Stops an object's iTweenEvent from playing automatically and replays it from the saved starting
 * transform each time the object is enabled. When the object is disabled, it stops the tween and
 * restores that transform.
 */
using UnityEngine;

public class ILSTweenPlay : MonoBehaviour
{
    string mEventName;
    iTweenEvent mEvent;
    Vector3 backupPos, backupScale, backupRot;
    void Awake()
    {
        mEvent = GetComponent<iTweenEvent>();
        if (mEvent)
        {
            mEvent.playAutomatically = false;
            mEventName = mEvent.tweenName;
        }
        
        // Captured before any tween has moved the object, so each enable starts from the same
        // pose.
        backupPos = this.transform.localPosition;
        backupScale = this.transform.localScale;
        backupRot = this.transform.localEulerAngles;
    }
    void OnEnable()
    {
        // Objects without an iTweenEvent only keep the captured values.
        if (mEvent == null || mEventName == null) return;
        this.transform.localPosition = backupPos;
        this.transform.localScale = backupScale;
        this.transform.localRotation = Quaternion.Euler(backupRot);
        iTweenEvent.GetEvent(gameObject, mEventName).Play();
    }
    void OnDisable()
    {
        if (mEvent == null || mEventName == null) return;
        iTweenEvent.GetEvent(gameObject, mEventName).Stop();
        this.transform.localPosition = backupPos;
        this.transform.localScale = backupScale;
        this.transform.localRotation = Quaternion.Euler(backupRot);
    }
}
