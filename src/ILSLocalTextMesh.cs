using UnityEngine;

// *Local 파라미터 순서
// 한국어 [Korean], 영어 [English],			중국어 [Chinese],		일본어 [Japanese],	독일어 [Germany],		인도네시아어 [Indonesia]
// 스페인어 [Spain], 프랑스어 [France],		이탈리아어 [Italian],	태국어 [Thai],		포르투갈어 [Portugal],
// 폴란드어 [Polish], 체코어 [Czech],		루마니아어 [Romania],	우크라이나어 [Ukraine]
public class ILSLocalTextMesh : MonoBehaviour
{
	/// <summary>
	/// Caches the text mesh and its renderer; nothing here changes them with the language.
	/// </summary>
	TextMesh mesh;

	MeshRenderer render;

	void Awake()
	{
		mesh = gameObject.GetComponent<TextMesh>();
		if (mesh != null)
		{
			render = mesh.gameObject.GetComponent<MeshRenderer>();
		}
	}

	void OnEnable()
	{
	}
}
