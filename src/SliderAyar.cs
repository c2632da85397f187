/*
 * Keeps one settings slider in step with PlayerPrefs: Start reads the key matching the
 * GameObject's name, AyariYap saves under _AyarTipi, and FixedUpdate copies the slider value into
 * the fill sprite. ResetAll asks for confirmation, then ResetOK wipes saved data, restores default
 * volumes and sensitivity, and moves the three sliders it finds by name.
 */
using UnityEngine;

public class SliderAyar : MonoBehaviour
{
	public UISprite parlakSPR;
	public UISlider sliderAna;
	public string _AyarTipi;
	public GameObject loadANA;
	float _ayarF;
	string []ayarPref={"_audioAyar","_musicAyar","_sensAyar"};
	// Use this for initialization
	void Start ()
	{
		// Any name other than the first two reads the sensitivity value.
		if(name == "_audioAyar")
			_ayarF=PlayerPrefs.GetFloat("_audioAyar");
		else if(name == "_musicAyar")
			_ayarF=PlayerPrefs.GetFloat("_musicAyar");
		else 
			_ayarF=PlayerPrefs.GetFloat("_sensAyar");
		
		sliderAna.value=_ayarF;
	}
	void FixedUpdate(){
		parlakSPR.fillAmount=sliderAna.value;
	}
	public	void AyariYap(){
		PlayerPrefs.SetFloat(_AyarTipi,sliderAna.value);
		Debug.Log(sliderAna.value);
	}
	
	public	void MagazayaDon(){
		loadANA.gameObject.SetActive(true);
		Application.LoadLevelAsync("Magaza");
	}
	public void ResetAll(){
		MessageBox.Show(Localization.Get("RESET"), MessageBoxType.OkCancel, AlertType.Unlem);
		MessageBox.messageOk+=delegate
		{
			ResetOK();
		};
	}
	
	/// <summary>
	/// ilkV is not written back, so the store's first-run setup runs again on its next Awake and
	/// re-seeds 200 XP.
	/// </summary>
	void ResetOK(){
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetFloat("_audioAyar",1);
		PlayerPrefs.SetFloat("_musicAyar",1);
		PlayerPrefs.SetFloat("_sensAyar",.5f);
		GameObject.Find("_audioAyar").GetComponent<UISlider>().value=1;
		GameObject.Find("_musicAyar").GetComponent<UISlider>().value=1;
		GameObject.Find("_sensAyar").GetComponent<UISlider>().value=.5f;
		PlayerPrefs.SetInt("silahGucu",1);
		PlayerPrefs.SetInt("secilenSilah",0);
		PlayerPrefs.SetInt("secilenDurbun",0);
		PlayerPrefs.SetInt("secilenMekan",0);
	}
	
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("Magaza");
	}
	
}
