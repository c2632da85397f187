/*
 * Runs one zombie level. It reads the chosen level, weapon and scope from PlayerPrefs and sets the
 * zombie count from a per-level table. It places the player and the ammo at one of five tagged
 * spawn points picked at random, and plays one of two ambient clips. Each kill goes through
 * ArtixPlBL, which banks the XP reward, animates a "+XP" label and counts down the remaining
 * zombies; at zero the win panel opens. The win and death panels freeze time and show an ad
 * through ReklamIsleri, and returning to the shop restores timeScale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Settings : MonoBehaviour 
{
	private int sahneNo;
	[HideInInspector]
	public int mevcutZombie;
	[HideInInspector]
	public int toplamZombi;
	
	public GameObject oldunPNL, basardinPNL;

	public UILabel kalanZombieLBL;

	private Transform player;

	public UILabel artiXPLBL;

	public GameObject kontrolPNL, cncPNL;
	public UILabel kalanCan, kalanZombie, kalanMermi;

	int secSilInt,secDurInt;
	[HideInInspector]
	public int artixP;

	int ilkNokta;
	public Transform RifleAmmoRS;
	
	GameObject reklamPRF;
	int[] BolumZombieSayisi = new int[10]{10,10,20,25,30,35,40,45,50,55};
	Transform[] OyuncuCikis = new Transform[5];

	Transform oyuncu;

	GameObject RifleAmmo2;

	float saniye;
	int gecenSure;
	bool sureBittiBL;
	int kalanSure;

	public AudioClip[] OrtamSes = new AudioClip[2];
	void Awake()
	{
		secSilInt=PlayerPrefs.GetInt("secilenSilah");
		secDurInt=PlayerPrefs.GetInt("secilenDurbun");
		// SahneYeniden reloads without restoring timeScale, so resetting it here undoes a freeze
		// from the win or death panel.
		Time.timeScale=1;
		// Set in Awake so that Start can index the level table with it.
		sahneNo = SahneNoBul();
	}

	void Start () 
	{
		// sahneNo indexes the ten-entry table directly, so the stored level must be 0..9. For
		// example, level 2 gives 20 zombies.
		toplamZombi=BolumZombieSayisi[sahneNo];
		mevcutZombie=toplamZombi;
		kalanZombieLBL.text=toplamZombi.ToString();

		int reklamBul= Random.Range(0,100);
		float reklamBul2 = reklamBul/100f;
		reklamPRF =Resources.Load<GameObject>("ReklamPRF");
		
		Instantiate(reklamPRF,new Vector3(0,0,0),transform.rotation);
		
		// XP per kill grows with the level; level 3 gives 80.
		artixP=sahneNo*10 + 50;
		kalanZombie.text =	BolumZombieSayisi[sahneNo].ToString();

		// The integer Random.Range excludes its maximum, so this gives 0..4, matching the tags
		// ilkN_0 to ilkN_4.
		ilkNokta = Random.Range(0,5);

		for(int i=0;i<5;i++)
		{
			OyuncuCikis[i] = GameObject.FindGameObjectWithTag("ilkN_"+i.ToString()).transform ;
		}
		oyuncu=GameObject.FindGameObjectWithTag("Player").transform;
		oyuncu.position = OyuncuCikis[ilkNokta].position;
		oyuncu.rotation = OyuncuCikis[ilkNokta].rotation;

		RifleAmmo2 = GameObject.FindGameObjectWithTag("Ammo");
		RifleAmmo2.transform.position = oyuncu.position;
		RifleAmmo2.GetComponent<Rigidbody>().useGravity=true;

		// ilkNokta is reused here to pick ambient clip 0 or 1.
		ilkNokta = Random.Range(0,2);
		GetComponent<AudioSource>().clip = OrtamSes[ilkNokta];
		GetComponent<AudioSource>().Play();

	}

	void Update()
	{

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Magaza");
		}
	}

	IEnumerator ReklamIE()
	{
		// A realtime wait is needed because BasardinBTN sets timeScale to 0 right after starting
		// this; a scaled wait would never end.
		yield return new WaitForSecondsRealtime(1);
		GameObject.FindGameObjectWithTag("ReklamTAG").GetComponent<ReklamIsleri>().ReklamGoster();

	}
	
	public void BasardinBTN()
	{
		kontrolPNL.SetActive(false);
		cncPNL.SetActive(false);
		
		basardinPNL.SetActive(true);
		StartCoroutine("ReklamIE");
		Time.timeScale = 0;
	}
	
	public void OldunBTN()
	{
		kontrolPNL.SetActive(false);
		cncPNL.SetActive(false);
		oldunPNL.SetActive(true);
		GameObject.FindGameObjectWithTag("ReklamTAG").GetComponent<ReklamIsleri>().ReklamGoster();
		Time.timeScale = 0;
	}

	public void MagazayaDon()
	{
		Application.LoadLevel("Magaza");
		// timeScale is restored so that the shop scene does not start frozen.
		Time.timeScale = 1;
	}

	public void SahneYeniden()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}
	void FixedUpdate()
	{
	}

	public void KalanZombie()
	{
		mevcutZombie--;
		kalanZombieLBL.text = mevcutZombie.ToString();

		// When the last zombie dies, the count reaches 0 and the win panel opens.
		if(mevcutZombie <= 0)
		{
			BasardinBTN();
		}
	}

	private int SahneNoBul()
	{
		return PlayerPrefs.GetInt("secilenMekan");
	}


	int satFiy1;
	/// <summary>
	/// ZombiyeAI calls this with artixP on each kill; the label animation and the count decrement
	/// happen together.
	/// </summary>
	public void ArtixPlBL(int satFiy0)
	{
		satFiy1 = satFiy0;
		StartCoroutine("ArtixPlBLiE");

		KalanZombie();
	}

	Vector3 artixVar = new Vector3(60,200,0);
	float trnsArt;
	int totalXP,curXp;
	IEnumerator ArtixPlBLiE()
	{
		totalXP = PlayerPrefs.GetInt("totalXP");
		totalXP+= satFiy1;
		PlayerPrefs.SetInt("totalXP",totalXP);

		curXp+=satFiy1;

		Debug.Log("GGGGGGGGGGGGG");
		artiXPLBL.enabled = true;
		artiXPLBL.text = "+"+satFiy1;
		// The label starts at the panel centre and travels toward artixVar.
		artiXPLBL.transform.localPosition = new Vector3(0,0,0);

		while(true)
		{	
			Vector3 aXP = artiXPLBL.transform.localPosition;
			float mes = Vector3.Distance(artiXPLBL.transform.localPosition, artixVar);
			trnsArt += 0.03f;
			artiXPLBL.color = new Color(1,0.7f,0,trnsArt);

			// Each step moves the label a deltaTime*3 fraction of the remaining gap, so it
			// decelerates near the target.
			artiXPLBL.transform.localPosition = Vector3.Lerp(aXP, artixVar, Time.deltaTime*3);

			yield return new WaitForSeconds(Time.deltaTime);
			// The distance is measured before the move. Under 5 units, the label is hidden, parked
			// off-screen and its coroutine stopped.
			if(mes<5)
			{
			artiXPLBL.enabled = false;
			artiXPLBL.transform.localPosition = new Vector3(-500,-500,0);

				StopCoroutine("ArtixPlBLiE");
			}
		}

		
	}
}
