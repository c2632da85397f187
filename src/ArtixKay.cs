/*
 * When the component starts with vuruldu set, it adds satFiy1 to the stored totalXP. After a delay
 * taken from _HeliKayma, it shows a "+amount" label that fades in and glides toward artixVar, then
 * destroys its object on arrival.
 */
using UnityEngine;
using System.Collections;

public class ArtixKay : MonoBehaviour 
{
	public HeliKayma _HeliKayma;

	public bool vuruldu;
	[HideInInspector]
	public int satFiy1;
	int totalXP;
	float trnsArt;

	Vector3 aXP;
	Vector3 artixVar = new Vector3(60,200,0);
	void Start () 
	{
		if(vuruldu)
		 StartCoroutine("ArtixPlBLiE");
	}
	
	void OnEnabled()
	{

	}
	void Update () 
	{
	}


	IEnumerator ArtixPlBLiE()
	{
		totalXP = PlayerPrefs.GetInt("totalXP");
		Debug.Log(satFiy1);
		PlayerPrefs.SetInt("totalXP",totalXP + satFiy1);

		GetComponent<UILabel>().enabled = false;
		yield return new WaitForSeconds(_HeliKayma.ArtiSny());

		GetComponent<UILabel>().enabled = true;
		GetComponent<UILabel>().text = "+"+satFiy1;

		// The label starts left of centre by a distance that _HeliKayma supplies.
		transform.localPosition = new Vector3(-_HeliKayma.ArtiEksen(),0,0);

		while(true)
		{
			aXP  = transform.localPosition;
			float mes = Vector3.Distance(transform.localPosition, artixVar);
			trnsArt += 0.03f;
			GetComponent<UILabel>().color = new Color(1,0.7f,0,trnsArt);

			// Lerp with t = deltaTime*3 covers a fixed fraction of the remaining gap each step, so
			// the label slows as it nears the target. The distance mes is measured before the
			// move, and the object is destroyed once that distance is under 5.
			transform.localPosition = Vector3.Lerp(aXP, artixVar, Time.deltaTime*3);
			yield return new WaitForSeconds(Time.deltaTime);
			if(mes<5)
			{
				Destroy(gameObject);
			}
		}
		
		
	}
}
