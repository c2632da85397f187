using UnityEngine;

public class ButonNo : MonoBehaviour
{
	/// <summary>
	/// This is set per instance in the Inspector; this class never reads it.
	/// </summary>
	public int ButonNokac;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
