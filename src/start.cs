using UnityEngine;

public class start : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Same menu as the game-over screen; Jugar loads scene 4.
	/// </summary>
	void OnGUI() {

		GUI.contentColor = Color.yellow;
         
       
			
			GUI.contentColor = Color.cyan;
			if (GUI.Button(new Rect(45,300,200,100), "Jugar")){
				Application.LoadLevel(4);
			}


			if (GUI.Button(new Rect(45,500,200,100), "Salir")){
				Application.Quit();
			}


		}
}
