/*
 * Runs the XP shop: on start it sets the language, initialises IAP, requests product data and
 * shows saved XP. Each buy button passes a pack number to Satinal, which maps it to a product id
 * and adds that pack's XP when the purchase succeeds. The share handlers grant a one-time 500 XP
 * bonus, guarded by a PlayerPrefs flag.
 */
using UnityEngine;
using System.Collections;

public class Satinalma : MonoBehaviour
{
    int totalXp;
	int eklenecekXp;
	public UILabel totalXpLBL;
	public Transform loadANA;
	public GameObject faceBTN;
	public GameObject tweetBTN;
	private string[] iosProductIds = {"helistrike_01", "helistrike_02", "helistrike_03", "helistrike_04"};
	private string[] androidSkus = {"helistrike_01", "helistrike_02", "helistrike_03", "helistrike_04"};
	
	void Awake(){
		SettInit.Init();
	}
	
	void Start ()
	{
		string publicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		IAP.init( publicKey );
		
		// fetch the product data. The product list passed in here will call back with the data so we just need to make use of it there.
		IAP.requestProductData( iosProductIds, androidSkus, productList =>
		{
			Debug.Log( "Product list received" );
		});
		totalXp=PlayerPrefs.GetInt("totalXP");
		totalXpLBL.text=totalXp.ToString()+" xP";
		// A flag of 1 means that share bonus was already taken, so its button stays hidden.
		if(PlayerPrefs.GetInt("facePaylas")==1){
			faceBTN.SetActive(false);
		}
		if(PlayerPrefs.GetInt("tweetPaylas")==1){
			tweetBTN.SetActive(false);
		}
	}
	
	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape))
			LoadLevel("Magaza");
	}
	public void SatinalBtn1()
	{
		Satinal(1);
	}
	
	public void SatinalBtn2()
	{
		Satinal(2);
	}
	
	public void SatinalBtn3()
	{
		Satinal(3);
	}
	
	public void SatinalBtn4()
	{
		Satinal(4);
	}
	
	public void Satinal(int paketNo)
	{
		Debug.Log(paketNo);
		// A paketNo outside 1 to 4 leaves productId empty, and that empty id goes to the purchase
		// call.
		string productId=string.Empty;
		if (paketNo==1)
		{
			productId = "helistrike_01";
		}
		if (paketNo==2)
		{
			productId = "helistrike_02";
		}
		
		if (paketNo==3)
		{
			productId = "helistrike_03";
		}
		
		if (paketNo==4)
		{
			productId = "helistrike_04";
		}
		
		IAP.purchaseConsumableProduct(productId, (didSucceed) =>
		                              {
			// The amount is chosen from the captured productId: 01 gives 1000, 02 5000, 03 10000,
			// 04 20000.
			if (productId=="helistrike_01")
			{
				eklenecekXp=1000;
			}
			if (productId=="helistrike_02")
			{
				eklenecekXp=5000;
			}
			if (productId=="helistrike_03")
			{
				eklenecekXp=10000;
			}
			if (productId=="helistrike_04")
			{
				eklenecekXp=20000;
			}
			// Nothing is added on failure; on success, 200 XP plus pack 2 saves 5200 and reloads
			// the shop scene.
			if(didSucceed)
			{
				totalXp+=eklenecekXp;
				PlayerPrefs.SetInt("totalXP",totalXp);
				Application.LoadLevel("Magaza");
			}
		});
	}
	
	public void MagazayaDon()
	{
		LoadLevel("Magaza");
	}
	
	void LoadLevel(string levelName)
	{
		loadANA.gameObject.SetActive(true);
		Application.LoadLevelAsync(levelName);
	}
	
	void FacePaylas()
	{
		if(PlayerPrefs.GetInt("facePaylas")!=1)
		{
			Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.cynorel.blockyzombie");
			PlayerPrefs.SetInt("facePaylas",1);
			faceBTN.SetActive(false);
			StartCoroutine("BinXp");
		}
	}
	
	public void TwitPaylas()
	{
		if(PlayerPrefs.GetInt("tweetPaylas")!=1)
		{
			Application.OpenURL("http://twitter.com/home?status=https://play.google.com/store/apps/details?id=com.cynorel.blockyzombie");
			PlayerPrefs.SetInt("tweetPaylas",1);
			tweetBTN.SetActive(false);
			StartCoroutine("BinXp");
		}
	}
	
	IEnumerator BinXp()
	{
		yield return new WaitForSeconds(1);
		// XP is re-read after the delay so the 500 is added to the stored total.
		totalXp=PlayerPrefs.GetInt("totalXP");
		totalXp+=500;
		PlayerPrefs.SetInt("totalXP",totalXp);
		MessageBox.Show(Localization.Get("WON")+"\n500xP", MessageBoxType.OnlyOk, AlertType.xP);
		totalXpLBL.text=totalXp.ToString();
	}
}
