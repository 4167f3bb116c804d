/*
 * Gives each subclass one shared instance. The first access to inst finds an existing one in the
 * scene, or else creates a new GameObject named after the type with the component on it. Quitting
 * clears the cached reference.
 */
using UnityEngine;

public abstract class ILSSingleton<T> : MonoBehaviour where T : ILSSingleton<T>
{
	private static T ms_Instance = null;

	public static T inst
	{
		get
		{
			if (ms_Instance == null)
			{
				ms_Instance = FindObjectOfType( typeof(T) ) as T;

				if( ms_Instance == null )
				{
					GameObject obj = new GameObject( typeof(T).ToString(), typeof(T) );
					ms_Instance = obj.GetComponent<T>();
				}
			}
			
			return ms_Instance;
		}
	}

	void OnApplicationQuit()
	{
		ms_Instance = null;
	}
}
