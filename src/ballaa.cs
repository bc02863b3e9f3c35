using UnityEngine;

/// <summary>
/// Same as balla, but follows and flags the second enemy, IAENEMYA.
/// </summary>
public class ballaa : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector2(IAENEMYA.x-2,IAENEMYA.y-2);
	}

	/// <summary>
	/// Depends on the clone names; a renamed prefab would never match here.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
	if(other.name == "kameja1(Clone)") 
				{	
					IAENEMYA.kameja=true;
				}

     if (other.name == "kameja2(Clone)")
                  {
                    IAENEMYA.kameja = true;
                  }            
						            						
				
	}

}
