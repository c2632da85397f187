/*
 * A zombie that faces the player every physics step. When a collider tagged Chasis enters its
 * trigger, it swaps its model for blood, plays a death sound, reports the kill and the level's XP
 * to Settings, and destroys itself one second later.
 */
using UnityEngine;
using System.Collections;

public class ZombiyeAI : MonoBehaviour 
{

	private Transform Player;
	private Settings _Settings;

	public GameObject ZombieM,bloodPRF;

	public void Start ()
	{ 
		_Settings = GameObject.FindGameObjectWithTag("_DYN").GetComponent<Settings>();
		Player = GameObject.FindGameObjectWithTag("Player").transform;
	}

	void OnTriggerEnter(Collider carpan)
	{
		if(carpan.tag == "Chasis")
		{
				ZombieM.SetActive(false);
				bloodPRF.SetActive(true);
			GetComponent<AudioSource>().PlayOneShot(olumSes);
			_Settings.ArtixPlBL(_Settings.artixP);
			StartCoroutine("OlumOyna");
		}
	}

	public AudioClip olumSes;
	IEnumerator OlumOyna()
	{
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	}

	void FixedUpdate ()
	{
		// EnemyTransform look at the player,
		transform.LookAt(Player.transform.position);
	}
}
