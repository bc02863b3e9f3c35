/*
 * Removes listed projectiles touching this object; poderaries and podergara21 also raise
 * IAENEMY.nuevopoder when removed.
 */
using UnityEngine;

public class choquepoderes : MonoBehaviour {
	private GameObject explosion;
	public GameObject explotar;
	private float Tiempo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Tiempo counts seconds since this component started and nothing here resets it, so the
		// block below runs on every frame between seconds 1 and 2 and then never again.
		Tiempo = Tiempo + 1 * Time.deltaTime;
		if(Tiempo >= 1 && Tiempo < 2)
		{
		Destroy(explosion);
		}
	}

	void OnTriggerEnter2D(Collider2D other) {

		 if (other.name == "poderaries(Clone)")
				{					
					IAENEMY.nuevopoder=true;
					Destroy(other.gameObject);
				}
				
       if (other.name == "podergara21(Clone)")
                  {					
					IAENEMY.nuevopoder=true;
                    Destroy(other.gameObject);
                  }
		if(other.name == "podercell(Clone)" ) 
				{				
					Destroy(other.gameObject);
				}
		 if (other.name == "poderkiba(Clone)")
                  {
                    Destroy(other.gameObject);
                  }
        if (other.name == "poderkisame(Clone)")
                  {
                    Destroy(other.gameObject);
                  }
						
	}

}
