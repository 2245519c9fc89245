/*
 * Switches Plus_Obj on and off every half second. Since Blink starts at 0, it is hidden for the
 * first 0.5 s.
 */
using UnityEngine ;

[System.Serializable]
public class UI_Score_Plus_Blink : MonoBehaviour
{
	public GameObject Plus_Obj;
	public int Blink;
	public float T;
	public void Start ()
	{
		Blink = 0;
		T = 0;
	}
	
	public void Update()
	{
		T += Time.deltaTime;
		
		// T resets to 0 rather than subtracting 0.5, so any time left over past the half second is
		// dropped.
		if(T >= 0.5f)
		{
			T = 0;
			if(Blink == 0)
			Blink = 1;
			else
			Blink = 0;
		}
		
		if(Blink == 1)
		Plus_Obj.SetActive(true);
		else
		Plus_Obj.SetActive(false);
		
	 
	}
}	
