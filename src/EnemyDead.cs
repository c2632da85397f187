using UnityEngine;

public class EnemyDead : MonoBehaviour {

    

    public int ScorePlus = 1;
    public int MoneyPlus = 20;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Adds rewards to the first BuyMenu found. With none in the scene, nothing is added.
    /// </summary>
    public void OnDead()
    {// score 
   
        BuyMenu  score = (BuyMenu)FindObjectOfType(typeof(BuyMenu));
        
        if(score)
        {
            score.Money += MoneyPlus;
            score.Score += ScorePlus;

        }
       
    }

     
    

   

}
