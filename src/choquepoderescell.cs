/*
 * Deletes any kameja1, kameja2, kameja3 or poderssy4 clone entering this object's trigger, matched
 * by exact instance name.
 */
using UnityEngine;

public class choquepoderescell : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other) {
	// The checks are separate ifs, but a name can match only one, so each contact destroys at most
	// one object.
	if(other.name == "kameja1(Clone)" ) 
				{	
					Destroy(other.gameObject);
				}

     if (other.name == "kameja2(Clone)")
                  {
                    Destroy(other.gameObject);
                  }            
						
		 if (other.name == "kameja3(Clone)") 
				{	
					Destroy(other.gameObject);
				}
		 if(other.name == "poderssy4(Clone)") 
				{	
					Destroy(other.gameObject);
				}
						
	}

}
