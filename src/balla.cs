using UnityEngine;

/// <summary>
/// Follows the enemy one unit down and one unit left, so its trigger stands in front of that enemy.
/// </summary>
public class balla : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Offsets of 2 keep the region below and to the left of the enemy's stored position.
		transform.position = new Vector2(IAENEMY.x-2,IAENEMY.y-2);
	}

	/// <summary>
	/// Matches spawned projectiles by their clone name, so renaming a prefab stops this check from
	/// firing.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
	if(other.name == "kameja1(Clone)") 
				{	
					IAENEMY.kameja=true;
				}

     if (other.name == "kameja2(Clone)")
                  {
                    IAENEMY.kameja = true;
                  }            
						            						
				
	}

}
