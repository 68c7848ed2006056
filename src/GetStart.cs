/*
 * Adds up frame time and loads scene 1 once three seconds have passed.
 */
using UnityEngine;

public class GetStart : MonoBehaviour {

	public float time;


	void Update () 
	{
		time += Time.deltaTime;
		if (time >= 3)
		{
			Application.LoadLevel(1);
		}
	}
}
