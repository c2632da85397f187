using UnityEngine;
using System;

/// <summary>
/// The game's dialog panel: a text, an alert icon named after the AlertType, and the OK and Cancel
/// buttons the type asks for. Each Show drops the handlers of the box before it.
/// </summary>
public class MessageBox : MonoBehaviour
{
	public UILabel mesajLBL;
	public UISprite uyariSPR;
	public GameObject okBTN;
	public GameObject cancelBTN;

	public static event Action messageOk;
	public static event Action messageCancel;
	static MessageBox aktif;

	void Awake ()
	{
		aktif = this;
		gameObject.SetActive(false);
	}

	public static void Show (string text, MessageBoxType type, AlertType alert)
	{
		messageOk = null;
		messageCancel = null;
		aktif.gameObject.SetActive(true);
		aktif.mesajLBL.text = text;
		aktif.uyariSPR.spriteName = alert.ToString();
		aktif.okBTN.SetActive(type == MessageBoxType.OkCancel || type == MessageBoxType.YesNo || type == MessageBoxType.OnlyOk);
		aktif.cancelBTN.SetActive(type == MessageBoxType.OkCancel || type == MessageBoxType.YesNo || type == MessageBoxType.OnlyCancel);
	}

	public void OkBTN ()
	{
		Kapat(messageOk);
	}

	public void CancelBTN ()
	{
		Kapat(messageCancel);
	}

	void Kapat (Action islem)
	{
		gameObject.SetActive(false);
		if (islem != null)
			islem();
	}
}
