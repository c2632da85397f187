/*
 * Runs a helicopter shooting level. It spawns the chosen Heli_ prefab, keeps remaining-target and
 * rocket counters taken from saved preferences, and pushes the Dost-tagged helicopter each physics
 * step according to direction flags set by button callbacks. Other callbacks forward fire calls to
 * GunHanddle, toggle a zoomed view, and pause or resume by setting Time.timeScale. HedefVuruldu
 * and RoketAzalt change the counters and then call GostergeTazele, which refreshes the labels and
 * opens the failure or success panel. Start must run before any of these callbacks, because it
 * finds the DamageManager, GunHanddle, camera targets and the ReklamPRF resource that they use.
 */
using UnityEngine;
using System.Collections;

public class HeliKayma : MonoBehaviour {
	
	private bool ilerBL, geriBL, sagaBL, solaBL;
	private GameObject HeliDost;
	private GunHanddle _GunHanddle;
	private DamageManager _DamageManager;
	public UILabel canLBL;
	public UILabel hedefLBL;
	public UILabel roketLBL;
	private int secilenMekan;
	private int toplamHedef;
	private int toplamRoket;
	private int kalanRoket;
	[HideInInspector]
	public int kalanHedef;
	public GameObject basardinPNL, oldunPNL;
	private int totalXP;
	private int satFiy1;
	public UILabel artiXPLBL0;
	public UISprite _hedefSiyah;
	private Transform camTarOn, camTarArka;
	private Transform mainCam;
	private bool zoomBL;
	public GameObject kanSPR;
	
	private GameObject reklamPRF;
	private GameObject Heli;
	public GameObject ANA;
	private float artiSny;
	private UILabel artiXPLBL;
	private int artiEks = -300;
	private float kF;
	private float trnsArt;
	public int hiz=4000;
	
	public GameObject pausePNL;
	
	void  Awake (){
		
	}
	void  Start (){
		// Baslangic runs up to its first yield immediately, so the helicopter is already spawned
		// and kanSPR is assigned before the lookups below run.
		StartCoroutine ("Baslangic");
		
		HeliDost = GameObject.FindGameObjectWithTag ("Dost");
		
		_DamageManager = HeliDost.GetComponent <DamageManager>();
		_GunHanddle = GameObject.FindGameObjectWithTag ("GunHandle").GetComponent <GunHanddle>();
		

		secilenMekan = PlayerPrefs.GetInt ("secilenMekan");
		// Both counters come from preferences. For example, secilenMekan 2 gives 12 targets, and
		// secilenDurbun 3 gives 3*2+25 = 31 rockets.
		toplamHedef = secilenMekan + 10;
		kalanHedef = toplamHedef;
		toplamRoket = PlayerPrefs.GetInt("secilenDurbun")*2 + 25;
		kalanRoket = toplamRoket;
		totalXP = PlayerPrefs.GetInt ("totalXP");

		StartCoroutine ("DondurIE");
		mainCam = GameObject.FindGameObjectWithTag ("MainCamera").transform;
		camTarOn = GameObject.FindGameObjectWithTag ("camTarOn").transform;
		camTarArka = GameObject.FindGameObjectWithTag ("camTarArka").transform;
		reklamPRF = (GameObject)Resources.Load("ReklamPRF", typeof (GameObject));
		Instantiate (reklamPRF, new Vector3 (0, 0, 0), transform.rotation);
		// Called last because it reads _DamageManager and reklamPRF, which are both set above.
		GostergeTazele ();


	}
	IEnumerator Baslangic () {

		int secSlh = PlayerPrefs.GetInt ("secilenSilah");
		// The prefab name is built from the saved weapon index, so secilenSilah 2 loads Heli_2
		// from Resources.
		GameObject yeniHeli =  Instantiate (Resources.Load("Heli_"+secSlh, typeof(GameObject))) as GameObject;
		yeniHeli.transform.position = new Vector3 (-600, 50, -150);
		// While parented, the random yaw given to ANA swings the helicopter around ANA's position.
		// Unparenting keeps the new world pose, and LookAt then turns the helicopter toward ANA.
		// The integer range gives angles from -360 to 359.
		yeniHeli.transform.parent = ANA.transform;
		int rastRot = Random.Range (-360, 360);
		ANA.transform.rotation = Quaternion.Euler (0, rastRot, 0);
		yeniHeli.transform.parent = null;
		yeniHeli.transform.LookAt (ANA.transform.position);
		kanSPR = GameObject.FindGameObjectWithTag("KanSPR");
		yield return new WaitForSeconds(1);
	}
	IEnumerator DondurIE (){
		
		yield return new WaitForSeconds (.5f);
		yield return new WaitForSeconds (1);
		yield return null;
		
	}
	/// <summary>
	/// Each call adds 0.5 and wraps to 0 on reaching 2, so successive calls return 0.5, 1, 1.5, 0,
	/// 0.5 and so on.
	/// </summary>
	public float  ArtiSny (){
		artiSny += .5f;
		if (artiSny >= 2) {
			artiSny = 0;		
		}
		return artiSny;
	}
	/// <summary>
	/// Starting from -300, successive calls return -200, -100, 0, 100, 200 and then -300, because
	/// reaching 300 wraps back.
	/// </summary>
	public int ArtiEksen (){
		artiEks += 100;
		if (artiEks >= 300) {
			artiEks = -300;
		}
		return artiEks;
	}
	public void  GostergeTazele (){
		canLBL.text = _DamageManager.HP.ToString();
		hedefLBL.text = kalanHedef.ToString();
		roketLBL.text = kalanRoket.ToString();

		// HP at or below zero opens the failure panel and reloads the current scene three seconds
		// later through YenidenBaslat.
		if (_DamageManager.HP <= 0) {
			oldunPNL.SetActive(true);
			StartCoroutine("YenidenBaslat");
			reklamPRF.GetComponent<ReklamIsleri>().ReklamGoster();

		}
		// totalXP was read once in Start, so every call made with no targets left writes the same
		// sum. For example, 1200 read in Start gives 1700 on each call.
		if (kalanHedef <= 0) {
			basardinPNL.SetActive(true);
			PlayerPrefs.SetInt("totalXP",totalXP+500);
			reklamPRF.GetComponent<ReklamIsleri>().ReklamGoster();
		}



		
		
	}
	
	IEnumerator  YenidenBaslat (){
		yield return new WaitForSeconds(3);
		Application.LoadLevel (Application.loadedLevelName);

	}
	/// <summary>
	/// Hits with askerBL set leave the target count unchanged but still spawn a copy of artiXPLBL0
	/// at this object's position. That copy's ArtixKay receives satFiy0 and is marked as hit.
	/// </summary>
	public void  HedefVuruldu ( int satFiy0, bool askerBL){
		if (!askerBL) {
			kalanHedef--;
			GostergeTazele ();
		}
		satFiy1 = satFiy0;
		artiXPLBL = Instantiate (artiXPLBL0, transform.position, Quaternion.identity) as UILabel;
		artiXPLBL.gameObject.SetActive(true);
		artiXPLBL.GetComponent<ArtixKay>().vuruldu = true;
		artiXPLBL.GetComponent<ArtixKay> ().satFiy1 = satFiy0;
		
		StartCoroutine ("VurulmaKan");


		
	}
	public void  VurulmaKan (){
		StartCoroutine ("VurulmaKanIE");
	}
	/// <summary>
	/// Fades kanSPR from opaque to clear. kF grows by twice the frame time per step, so the fade
	/// takes about half a second, for example about 25 steps at 0.02 s frames.
	/// </summary>
	IEnumerator  VurulmaKanIE (){
		kanSPR.GetComponent<UISprite>().color = new Color (1, 1, 1, 1);
		kanSPR.GetComponent<UISprite>().enabled = (true);
		kF = 0;
		while (kF<1) {
			yield return new WaitForSeconds( Time.deltaTime);
			kF += Time.deltaTime*2;
			kanSPR.GetComponent<UISprite>().color = new Color (1, 1, 1, 1-kF);
		}
		kanSPR.GetComponent<UISprite>().enabled = (false);
		yield return null;
	}
	public void RoketAzalt (){
		// kalanRoket never goes below zero, and AtesEt2 forwards a fire call only while it is
		// above zero.
		if (kalanRoket > 0) {
			kalanRoket--;
		}

		GostergeTazele ();
	}
	
	void  FixedUpdate (){
		KaymaHareketi ();
		

	}
	/// <summary>
	/// The flags are tested in a fixed order, so at most one relative force is applied per step.
	/// For example, with ilerBL set, hiz 4000 pushes the helicopter along its own forward axis.
	/// </summary>
	void KaymaHareketi () {
		if (HeliDost) {
			if (ilerBL) {
				HeliDost.GetComponent<Rigidbody> ().AddRelativeForce (0,0,hiz);
			} else if (geriBL) {
				HeliDost.GetComponent<Rigidbody> ().AddRelativeForce (0,0,-hiz);
			}
			else if (sagaBL) {
				HeliDost.GetComponent<Rigidbody> ().AddRelativeForce (hiz,0,0);
			}
			else if (solaBL) {
				HeliDost.GetComponent<Rigidbody> ().AddRelativeForce (-hiz,0,0);
			} else {
				HeliDost.GetComponent<Rigidbody> ().AddRelativeForce (0,0,0);
			}
		}
	}
	
	
	
	
	
	/// <summary>
	/// Each press method sets its own flag and clears the other three, so only one direction is
	/// active at a time.
	/// </summary>
	public void IlerGitBas (){
		ilerBL = true;
		geriBL = false;
		sagaBL = false;
		solaBL = false;
	}
	public void GeriGitBas (){
		ilerBL = false;
		geriBL = true;
		sagaBL = false;
		solaBL = false;
	}
	public void SagaGitBas (){
		ilerBL = false;
		geriBL = false;
		sagaBL = true;
		solaBL = false;
	}
	public void SolaGitBas (){
		ilerBL = false;
		geriBL = false;
		sagaBL = false;
		solaBL = true;
	}
	/// <summary>
	/// Clearing all four flags makes KaymaHareketi fall through to its zero-force branch.
	/// </summary>
	public void IleriGeriBirak (){
		ilerBL = false;
		geriBL = false;
		sagaBL = false;
		solaBL = false;
	}
	
	
	public void  AtesEt (){
		
		_GunHanddle.AtesEt();
	}
	public void  AtesEt2 (){
		if (kalanRoket > 0) {
			
			_GunHanddle.AtesEt2 ();
			
		}
	}
	public void  AtesKes (){
		
		_GunHanddle.AtesKes();
	}
	
	/// <summary>
	/// Toggles between two presets that each set the same five values: the camera target, the
	/// _hedefSiyah overlay, the field of view (20 or 60), harCrp (0.5 or 2) and the gun tilt (29 or
	/// 32 degrees). A value changed in one branch therefore needs its counterpart in the other.
	/// </summary>
	public void  ZoomYap (){
		if (zoomBL) {
			zoomBL = false;
		} else {
			zoomBL = true;
		}

		if (zoomBL) {
			mainCam.GetComponent <PlayerCamera>().TargetAta (camTarOn);
			_hedefSiyah.enabled = (true);
			mainCam.GetComponent <Camera>().fieldOfView = 20;
			HeliDost.GetComponent <Hareket>().harCrp = .5f;
			_GunHanddle.transform.localEulerAngles = new Vector3 (29,0,0);
		}
		if (!zoomBL) {
			mainCam.GetComponent <PlayerCamera>().TargetAta (camTarArka);
			_hedefSiyah.enabled = (false);
			mainCam.GetComponent <Camera>().fieldOfView = 60;
			HeliDost.GetComponent <Hareket>().harCrp = 2;
			_GunHanddle.transform.localEulerAngles = new Vector3 (32,0,0);
		}
	}

	public void ReloadScene () {
		Application.LoadLevel (Application.loadedLevelName);
	}
	/// <summary>
	/// Hides the first weapon's crosshair and freezes time; ResumeV undoes each of these and sets
	/// timeScale back to 1.
	/// </summary>
	public void PauseV () {
		_GunHanddle.GetComponent<WeaponController>().WeaponLists[0].ShowCrosshair = false;
		pausePNL.SetActive (true);
		Time.timeScale = 0;
	}
	public void ResumeV () {
		_GunHanddle.GetComponent<WeaponController>().WeaponLists[0].ShowCrosshair = true;
		pausePNL.SetActive (false);
		Time.timeScale = 1;
	}
	public void MenuV () {
		Application.LoadLevel ("Magaza");
	}
	
}
