/*
 * On start, sets this object's material texture to Tex_1 or Tex_2 with equal chance;
 * Random.Range's exclusive upper bound yields 0 or 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Dynamic_Loading_GUI : MonoBehaviour
{

	public Texture Tex_1;

	public Texture Tex_2;

	public int Random_Load;

	public Dynamic_Loading_GUI()
	{
	}

	public virtual void Start()
	{
		Random_Load = UnityEngine.Random.Range(0, 2);
		if (Random_Load == 0)
		{
			renderer.material.mainTexture = Tex_1;
		}
		else
		{
			renderer.material.mainTexture = Tex_2;
		}
	}
}
