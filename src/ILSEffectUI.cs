/*
 * Spawns one copy of a hidden prefab under this object on demand, shows it with a sound on play,
 * and destroys it on end so the next play spawns a fresh copy.
 */
using UnityEngine;

public class ILSEffectUI : MonoBehaviour 
{
    //지속시간
	public float lifeTime;
	//무한반복
    public bool loof;
	//이펙트 오브젝트 프리팹
    public Transform effect;
    public ILoveSoccer.eILSAudioClip eAudio;
    //이펙트_인스턴스
    protected Transform instance;

	void Awake()
	{
        // Hides the prefab itself so only the spawned copy is seen.
        effect.gameObject.SetActive(false);
	}

	//준비완료
	public void ReadyEffect()
    {
        if (instance == null)
        {
            instance = Instantiate(effect, new Vector3(0.0f, 0.0f, 0.0f), effect.transform.rotation) as Transform;
            instance.parent = transform;
            // Set after parenting, so the copy takes the prefab's local offset relative to this
            // object.
            instance.localPosition = effect.transform.localPosition;
            instance.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
	}

	//플레이
	public void PlayEffect(){
        if (instance==null)
        {
            ReadyEffect();
        }
        instance.gameObject.SetActive(true);
		ILoveSoccer.ILSAudioManager.inst.PlayAudioClip(eAudio, 1f, 1f);
	}

	//종료, 인스턴스 파괴
	public void EndEffect(){
		if (instance!=null)
        {
			Destroy(instance.gameObject);
		}
		instance = null;
	}
}
