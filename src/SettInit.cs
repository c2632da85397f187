/*
 * Sets Localization.language once per run from the device's system language; Satinalma and
 * SilahCamKay both call Init in Awake, and the static isInit flag makes later calls return at
 * once.
 */
using UnityEngine;

public static class SettInit
{
	public static bool isInit;
	
	public static void Init()
	{
		// The flag is set before the switch, so any later call, from this or another scene, does
		// nothing.
		if(isInit)
			return;
		isInit=true;
		// A system language not listed here leaves Localization.language unchanged.
		switch(Application.systemLanguage)
		{
		case SystemLanguage.Turkish:
			Localization.language="Turkish";
			break;
		case SystemLanguage.French:
			Localization.language="French";
			break;
		case SystemLanguage.German:
			Localization.language="German";
			break;
		case SystemLanguage.Italian:
			Localization.language="Italian";
			break;
		case SystemLanguage.Spanish:
			Localization.language="Spanish";
			break;
		case SystemLanguage.Russian:
			Localization.language="Russian";
			break;
		case SystemLanguage.Arabic:
			Localization.language="Arabic";
			break;
		case SystemLanguage.Chinese:
			Localization.language="Chinese";
			break;
		case SystemLanguage.English:
			Localization.language="English";
			break;
		}
	}
}
