/*
 * Opens url through Application.OpenURL once, when the object starts.
 */
using UnityEngine ;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]


public class Video_Ad_Online : MonoBehaviour 
{
	public string url;
	public void Start()
	{
		Application.OpenURL(url);
	}	
   	 
}
