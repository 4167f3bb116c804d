/*
 * Keeps at most one prefab instance as a child at this transform. Calling Attach with the same
 * prefab returns the existing child, a different prefab replaces it, and null destroys it.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;
	public InvAttachmentPoint() {
	}

	public GameObject Attach (GameObject prefab)
	{
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			if (mChild != null) Destroy(mChild);

			if (mPrefab != null)
			{
				Transform t = transform;
				mChild = (GameObject)Instantiate(mPrefab, t.position, t.rotation);
				Transform ct = mChild.transform;
				// The local transform is reset after parenting, so the child sits exactly on the
				// point with no extra rotation and unit scale.
				ct.parent = t;
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
