/*
 * Drives the store for three categories, weapons, scopes and locations (dikSay 0 to 2), each with
 * ten items chosen by yatSay 0 to 9. silahDurumKontrol points the shared price and key lists at
 * the current category, reads ownership from PlayerPrefs and sets the button state that SatinAlBTN
 * acts on. Buying deducts XP and saves ownership and selection, while Update slides the _3dAna row
 * toward the current item.
 */
using UnityEngine;
using System.Collections;

public class SilahCamKay : MonoBehaviour {
	public Transform _3dAna;
	public Transform silahAna;
	public Transform durbunAna;
	public Transform mekanAna;
	public Transform loadANA;
	Vector3 mevV;
	Vector3 hedV;
	Vector3 hedVSeh;
	
	/// <summary>
	/// Prices and PlayerPrefs ownership keys are parallel arrays indexed by yatSay; a stored 1
	/// under a key means the item is owned.
	/// </summary>
	int[] silahFiyat={750, 800, 1500, 1510, 1700, 1800, 2430, 3590, 4650, 4340};
	string[] silahAcikKapali={"slh01","slh02","slh03","slh04","slh05","slh06","slh07","slh08","slh09","slh10"};
	int[] durbunFiyat={580, 610, 780, 810, 940, 1100, 1250, 1340, 1975, 2300};
	string[] durbunAcikKapali={"drb01","drb02","drb03","drb04","drb05","drb06","drb07","drb08","drb09","drb10"};
	int[] mekanFiyat={600, 800, 1700, 1750, 1800, 2100, 3000, 3100, 3200, 5000};
	string[] mekanAcikKapali={"mkn01","mkn02","mkn03","mkn04","mkn05","mkn06","mkn07","mkn08","mkn09","mkn10"};
	/// <summary>
	/// silahDurumKontrol repoints these at the current category's arrays.
	/// </summary>
	int[] fiyatListe=new int[10];
	string[] acikKapaliListe=new string[10];
	
	string[] PowerLBL_SLH={"50", "20", "40", "40", "60", "60", "80", "80", "100", "100"};
	string[] FidelLBL_SLH={"56%", "58%", "62%", "68%", "69%", "73%", "78%", "79%", "85%", "91%"};
	string[] ReloadTime_SLH={"4.1s", "3.9s", "3.8", "3.7s", "3.5s", "3.5s", "3.3s", "3.3s", "3.2s", "3.1s"};
	string[] Capacity_SLH={"8", "8", "10", "12", "15", "15", "15", "15", "15", "20"};
	
	string[] MaxZoom_DRB={"4X", "7X", "10X", "12X", "12X", "12X", "15X", "15X", "15X", "20X"};
	string[] FidelLBL_DRB={"73%", "75%", "82%", "83%", "85%", "87%", "89%", "93%", "95%", "97%"};
	string[] AutoFocus_DRB={"0-1350m", "0-1380m", "0-1450m", "0-15300m", "0-15900m", "0-1610m", "0-2300m", "0-2530m", "0-2850m", "0-2985m"};
	string[] Infra_DRB={"N/A", "N/A", "N/A", "N/A", "N/A", "Gray", "Red", "Green", "Blue", "Colour"};
	/// <summary>
	/// Maps the selected weapon index to a silahGucu value from 1 to 3.
	/// </summary>
	int[] silahGucuARR={1, 1, 1, 1, 2, 2, 2, 2, 3, 3};
	
	int yatSay;
	int dikSay;
	Transform[] dikSayTRN;
	
	public UILabel fiyatLBL;
	public UISprite buyKilitSPR;
	public UILabel totalXPLBL;
	public UILabel buyLBL;
	int almayaUYG;
	int totalXP;
	
	public Transform PrpsAna;
	public UISprite PrpsSPR;
	public UILabel PRP_01_LBL;
	public UILabel PRP_02_LBL;
	public UILabel PRP_03_LBL;
	public UILabel PRP_04_LBL;
	
	public UILabel PowerL;
	public UILabel FidelL;
	public UILabel ReloadL;
	public UILabel CapacityL;
	
	GameObject reklamPRF;
	string dikSayStr;
	
	/// <summary>
	/// Fills the shared four-row stats panel for the current item; locations have no stats, so the
	/// panel is hidden.
	/// </summary>
	void PropertyLBL(){
		if (dikSay==0) {
			PrpsAna.gameObject.SetActive(true);
			PRP_01_LBL.text=Localization.Get("POWER");
			PRP_02_LBL.text=Localization.Get("FIDELITY");
			PRP_03_LBL.text=Localization.Get("RTIME");
			PRP_04_LBL.text=Localization.Get("CAPACITY");
			PrpsSPR.spriteName="SilahPrp";
			PowerL.text=PowerLBL_SLH[yatSay];
			FidelL.text=FidelLBL_SLH[yatSay];
			ReloadL.text=ReloadTime_SLH[yatSay];
			CapacityL.text=Capacity_SLH[yatSay];
		} else if (dikSay==1) {
			PrpsAna.gameObject.SetActive(true);
			PRP_01_LBL.text=Localization.Get("MAXZOOM");
			PRP_02_LBL.text=Localization.Get("FIDELITY");
			PRP_03_LBL.text=Localization.Get("AFOCUS");
			PRP_04_LBL.text=Localization.Get("INFRARED");
			PrpsSPR.spriteName="durbunPrp";
			PowerL.text=MaxZoom_DRB[yatSay];
			FidelL.text=FidelLBL_DRB[yatSay];
			ReloadL.text=AutoFocus_DRB[yatSay];
			CapacityL.text=Infra_DRB[yatSay];
		} else {
			PrpsAna.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// SettInit runs first so later label lookups use the chosen language; timeScale is reset in
	/// case the previous scene left the game paused.
	/// </summary>
	void Awake(){
		SettInit.Init();
		IlkVurus();
		Time.timeScale=1;
	}
	
	void IlkVurus(){
		int ilkV=PlayerPrefs.GetInt("ilkV");
		
		// Runs only while ilkV is not 1: all saved data is wiped, then default XP, volumes,
		// sensitivity, weapon power and selections are written.
		if(ilkV!=1){
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("totalXP",200);
			PlayerPrefs.SetFloat("_audioAyar",1);
			PlayerPrefs.SetFloat("_musicAyar",1);
			PlayerPrefs.SetFloat("_sensAyar",.5f);
			PlayerPrefs.SetInt("silahGucu",1);
			PlayerPrefs.SetInt("secilenSilah",0);
			PlayerPrefs.SetInt("secilenDurbun",0);
			PlayerPrefs.SetInt("secilenMekan",0);
			PlayerPrefs.SetInt("ilkV",1);
		}
	}
	
	void Start () {
		mevV=new Vector3(20,0,0);
		hedV=new Vector3(20,0,0);
		hedVSeh=new Vector3(20,0,0);
		yatSay=PlayerPrefs.GetInt("secilenSilah");
		// Overwritten by silahDurumKontrol below, which uses the saved weapon index.
		fiyatLBL.text=silahFiyat[0].ToString()+" xP";
		totalXP=PlayerPrefs.GetInt("totalXP");
		totalXPLBL.text=totalXP.ToString()+" xP";
		
		SilahAcKapa();
		buyKilitSPR.enabled=false;
		silahDurumKontrol();
		// Must exist before any button handler runs, since HepsiniKapa and DikSayTRNAcKapa index
		// it.
		dikSayTRN=new Transform[]{silahAna,durbunAna,mekanAna};
		SecilenGit();
		
		
		reklamPRF=Resources.Load<GameObject>("ReklamPRF");
		Instantiate(reklamPRF,new Vector3(0,0,0),transform.rotation);
	}
	
	void SilahAcKapa(){
		PlayerPrefs.SetInt("slh01",1);
		PlayerPrefs.SetInt("drb01",1);
		PlayerPrefs.SetInt("mkn01",1);
	}
	void Update(){
		// Skipped while BasaDonIE holds the row; each frame closes part of the gap to hedV at a
		// rate of 5 times deltaTime.
		if(!basaDonBL)
			_3dAna.position=Vector3.Lerp(_3dAna.position,hedV,Time.deltaTime*5f);
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	
	public void SagaKay(){
		if(yatSay<9){
			yatSay++;
			// Each step moves the target 2 units left: yatSay 1 gives x 18, yatSay 9 gives x 2.
			hedV=new Vector3(20-yatSay*2, mevV.y, mevV.z);
			silahDurumKontrol();
		}
	}
	
	public void SolaKay(){
		if(yatSay>0){
			yatSay--;
			// Same position as SagaKay's formula: yatSay 3 gives (10-3)*2 = 14 = 20-3*2.
			hedV=new Vector3((10-yatSay)*2, mevV.y, mevV.z);
			silahDurumKontrol();
		}
	}
	
	bool basaDonBL;
	/// <summary>
	/// StartCoroutine runs this up to the yield at once, so the handler's later yatSay and
	/// SecilenGit calls override the reset to 0; the row snapped to y -0.5 rises back to 0 once the
	/// lerp resumes.
	/// </summary>
	IEnumerator BasaDonIE(){
		basaDonBL=true;
		yatSay=0;
		hedV=new Vector3(20-yatSay*2, mevV.y, mevV.z);
		_3dAna.transform.position=new Vector3(20,-.5f,0);
		yield return new WaitForSeconds(.01f);
		basaDonBL=false;
		silahDurumKontrol();
	}
	
	/// <summary>
	/// almayaUYG becomes 0 for unowned and affordable, 1 for owned, 2 for unowned and too dear; 600
	/// XP against a price of 750 gives 2 and shows the lock sprite.
	/// </summary>
	void silahDurumKontrol(){
		switch(dikSay){
		case 0:
			fiyatListe=silahFiyat;
			acikKapaliListe=silahAcikKapali;
			break;
		case 1:
			fiyatListe=durbunFiyat;
			acikKapaliListe=durbunAcikKapali;
			break;
			
		case 2:
			fiyatListe=mekanFiyat;
			acikKapaliListe=mekanAcikKapali;
			break;
		}
		
		fiyatLBL.text=fiyatListe[yatSay].ToString()+" xP";
		totalXP=PlayerPrefs.GetInt("totalXP");
		totalXPLBL.text=PlayerPrefs.GetInt("totalXP").ToString()+" xP";
		
		int kacinci=PlayerPrefs.GetInt(acikKapaliListe[yatSay]);
		if(kacinci==0&&totalXP>=fiyatListe[yatSay]){
			buyLBL.text=Localization.Get("BUY");
			buyKilitSPR.enabled=false;
			buyLBL.enabled=true;
			almayaUYG=0;
			buyLBL.color=Color.white;
		} else if(kacinci==1){
			buyLBL.text=Localization.Get("SELECT");
			buyKilitSPR.enabled=false;
			buyLBL.enabled=true;
			almayaUYG=1;
			buyLBL.color=Color.white;
			// An owned item matching the saved choice for this category is marked as selected in
			// yellow.
			int secili=PlayerPrefs.GetInt(SecilenPRF(dikSay));
			if (yatSay==secili) {
				buyLBL.text = Localization.Get("SELECTED");
				buyLBL.color = Color.yellow;
			}
		} else if(kacinci==0&&totalXP<fiyatListe[yatSay]){
			buyLBL.enabled=false;
			buyKilitSPR.enabled=true;
			almayaUYG=2;
			buyLBL.color=Color.white;
		}
		PropertyLBL();
	}
	
	public void SatinAlBTN(){
		SoundManager.PlayOneShotUnlem();
		// Category panels stay hidden while the message box is open; its handlers reopen them
		// through DikSayTRNAcKapa.
		HepsiniKapa();
		if(almayaUYG==0){
			MessageBox.Show(Localization.Get("MBTI"), MessageBoxType.YesNo, AlertType.Unlem);
			MessageBox.messageOk+=delegate
			{
				AlmaIslemiGer();
			};
			MessageBox.messageCancel+=delegate
			{
				DikSayTRNAcKapa();
			};
		} else if(almayaUYG==2){
			MessageBox.Show(Localization.Get("MBTXNE"), MessageBoxType.OnlyOk, AlertType.Warning);
			MessageBox.messageOk+=delegate
			{
				DikSayTRNAcKapa();
			};
		} else if(almayaUYG==1){
			MessageBox.Show(Localization.Get("MBTIWU"), MessageBoxType.OnlyOk, AlertType.Question);
			// An owned item is selected at once, before OK is pressed.
			PlayerPrefs.SetInt(SecilenPRF(dikSay),yatSay);
			silahDurumKontrol();
			MessageBox.messageOk+=delegate
			{
				DikSayTRNAcKapa();
			};
		}
	}
	
	/// <summary>
	/// 1000 XP buying a 750 item leaves 250, and the item becomes the saved choice for its
	/// category.
	/// </summary>
	void AlmaIslemiGer(){
		PlayerPrefs.SetInt(acikKapaliListe[yatSay],1);
		totalXP-=fiyatListe[yatSay];
		PlayerPrefs.SetInt("totalXP",totalXP);
		PlayerPrefs.SetInt(SecilenPRF(dikSay),yatSay);
		silahDurumKontrol();
		DikSayTRNAcKapa();
	}
	
	void SilahGucuAta(){
		// Only the weapon category updates silahGucu; saved weapon 4 gives power 2.
		if(dikSay==0)
			PlayerPrefs.SetInt("silahGucu",silahGucuARR[PlayerPrefs.GetInt("secilenSilah")]);
	}
	
	public void DikSayTRNAcKapa(){
		HepsiniKapa();
		dikSayTRN[dikSay].gameObject.SetActive(true);
		SilahGucuAta();
	}
	
	void HepsiniKapa(){
		for(int i=0;i<3;i++){
			dikSayTRN[i].gameObject.SetActive(false);
		}
	}
	
	void SecilenGit(){
		silahDurumKontrol();
		_3dAna.position=new Vector3(20-yatSay*2, _3dAna.position.y, _3dAna.position.z);
		hedV=new Vector3(20-yatSay*2, mevV.y, mevV.z);
	}
	
	/// <summary>
	/// The panel is shown first, BasaDonIE snaps the row, then the saved index and SecilenGit set
	/// the final position.
	/// </summary>
	public void SilahAcBTN(){
		dikSay=0;
		DikSayTRNAcKapa();
		StartCoroutine("BasaDonIE");
		yatSay=PlayerPrefs.GetInt("secilenSilah");
		SecilenGit();
	}
	
	public void DurbunAcBTN(){
		dikSay=1;
		DikSayTRNAcKapa();
		StartCoroutine("BasaDonIE");
		yatSay=PlayerPrefs.GetInt("secilenDurbun");
		SecilenGit();
	}
	
	public void MekanAcBTN(){
		dikSay=2;
		DikSayTRNAcKapa();
		StartCoroutine("BasaDonIE");
		yatSay=PlayerPrefs.GetInt("secilenMekan");
		SecilenGit();
	}
	string sP;
	/// <summary>
	/// Returns the PlayerPrefs key holding a category's chosen index; any other input returns the
	/// last key held in sP.
	/// </summary>
	string SecilenPRF(int dikSay){
		switch(dikSay){
		case 0:
			sP="secilenSilah";
			break;
		case 1:
			sP="secilenDurbun";
			break;
		case 2:
			sP="secilenMekan";
			break;
		}
		return sP;
	}
	
	/// <summary>
	/// Loads the scene named after the saved location, so index 3 loads seh_3.
	/// </summary>
	public void MekanYukle(){
		int secMekan=PlayerPrefs.GetInt("secilenMekan");
		PlayerPrefs.SetInt("secilenMekan",secMekan);
		LoadLevel("seh_"+secMekan.ToString());
	}
	
	public void MagazaAltin(){
		LoadLevel("MagazaAltin");	
	}
	
	public void AyarYukle(){
		LoadLevel("Ayarlar");
	}
	
	void LoadLevel(string levelName)
	{
		loadANA.gameObject.SetActive(true);
		Application.LoadLevelAsync(levelName);
	}
}
