/*
 * Turns a level-select button click into an async scene load, allowing only levels already reached
 * or the next one. Start reads the saved progress once and hides the settings icon. SahneyiAc
 * reads the button's number, checks it against that progress, then saves the choice, starts
 * loading scene Seh_ plus the two-digit number, saves the number before it and shows the icon.
 */
using UnityEngine;
public class SahneAc : MonoBehaviour
{public int SahneKod=0;
    /// <summary>
    /// Highest level the player has reached, saved under enSonAcilan; it is read only in Start, so
    /// progress saved later is not seen until this component starts again.
    /// </summary>
    int enSonAcilan;

	/// <summary>
	/// Must be assigned in the Inspector, since Start deactivates it with no null check.
	/// </summary>
	public GameObject settingIcon;
	// Use this for initialization
	void Start ()
	{ // en son hangi seviyede kaldıgını tutar
	 	// PlayerPrefs.GetInt returns 0 when the key was never saved, so a new player counts as
	 	// having reached no level and only button 1 passes the check.
	 	enSonAcilan = PlayerPrefs.GetInt ("enSonAcilan");
		// The icon stays hidden until a click is accepted, when the matching case turns it back
		// on.
		settingIcon.gameObject.SetActive (false);
	
	
		
	}

    /// <summary>
    /// Called with the clicked button's GameObject; that object must carry a ButonNo component,
    /// otherwise GetComponent returns null and reading ButonNokac throws.
    /// </summary>
    public void SahneyiAc(GameObject buton)
    {int no=buton.GetComponent<ButonNo>().ButonNokac;

		switch (no)
		{
		// buton nosuna göre açacagı sahnenin bilgisini otururum.
		case(1):
			// Accepts any level up to one past the saved progress, that is no <= enSonAcilan + 1;
			// with enSonAcilan = 3, buttons 1 to 4 load and button 5 is ignored with no feedback.
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				// Records the chosen level under yuklenenSahne, and PlayerPrefs keeps it across
				// the scene change.
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				// Loading runs in the background, so the lines after this call still run in this
				// frame before the new scene takes over.
				Application.LoadLevelAsync ("Seh_01");
				// Stores the number one below the chosen level, for example 0 for button 1 and 4
				// for button 5.
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		// Cases 2 to 24 repeat case 1 with their own scene name, so any change to the unlock rule
		// or saved keys must be made in every case.
		case(2):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_02");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(3):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_03");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(4):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_04");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(5):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_05");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(6):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_06");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(7):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_07");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(8):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_08");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(9):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_09");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(10):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_10");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(11):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_11");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(12):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_12");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(13):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_13");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(14):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_14");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(15):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_15");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(16):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_16");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(17):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_17");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(18):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_18");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(19):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_19");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(20):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_20");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(21):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_21");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(22):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_22");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(23):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_23");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				break;
		case(24):
			if (no == enSonAcilan + 1 || no <= enSonAcilan) {
				PlayerPrefs.SetInt ("yuklenenSahne", no);
				Application.LoadLevelAsync ("Seh_24");
				PlayerPrefs.SetInt ("acilanSahne", no - 1);
				settingIcon.SetActive (true);
			}
				// Button 24 is the last handled number; a ButonNokac of zero, a negative number or
				// 25 and above matches no case, and the click does nothing.
				break;
            
		}
	}

}
