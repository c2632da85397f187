/*
 * Component with empty Start and Update; no behaviour of its own.
 */
using UnityEngine;

public class HedefVuruldu : MonoBehaviour 
{

	void Start () 
	{
	}

	void Update () 
	{
	}
}
