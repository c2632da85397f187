using UnityEngine;

/// <summary>
/// Both callbacks are empty, so adding this component has no effect.
/// </summary>
public class ObjectSpawner : MonoBehaviour
{
   
	void Start ()
	{
	   	
	}

	// Update is called once per frame
	void Update ()
	{
	                       
	}
}
