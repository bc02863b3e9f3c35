/*
 * Acts as a barrier that deletes any projectile clone of the listed names entering its trigger.
 */
using UnityEngine;

public class barrera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Matching is by exact instance name, so only spawned copies whose name ends in "(Clone)" are
	/// caught; other objects pass untouched.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
	if(other.name == "kameja1(Clone)" ) 
				{	
					Destroy(other.gameObject);
				}

     if (other.name == "poderkiba(Clone)")
                  {
                    Destroy(other.gameObject);
                  }            
						
		 if (other.name == "kameja2(Clone)") 
				{	
					Destroy(other.gameObject);
				}
		 if(other.name == "kameja3(Clone)") 
				{	
					Destroy(other.gameObject);
				}
		 if(other.name == "poderssy4(Clone)") 
				{	
					Destroy(other.gameObject);
				}
		 // Blocking poderaries, poder1gara or podergara21 also sets IAENEMY.nuevopoder before
		 // removal; the other names are only destroyed.
		 if (other.name == "poderaries(Clone)")
				{					
					IAENEMY.nuevopoder=true;
					Destroy(other.gameObject);
				}
				
       if (other.name == "poder1gara(Clone)")
                  {                   
				   IAENEMY.nuevopoder=true;
                    Destroy(other.gameObject);
                  }
        if (other.name == "podergara21(Clone)")
                  {
					IAENEMY.nuevopoder=true;
                    Destroy(other.gameObject);
                  }
        if (other.name == "poderkisame(Clone)")
                  {
                    Destroy(other.gameObject);
                  }
						
	}

}
