using UnityEngine;

public class gameover : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Immediate-mode menu; the button rectangles are in pixels, so they do not scale with screen
	/// size.
	/// </summary>
	void OnGUI() {

		GUI.contentColor = Color.yellow;
         
       
			
			GUI.contentColor = Color.cyan;
			// Loads scene 4.
			if (GUI.Button(new Rect(45,300,200,100), "Jugar")){
				Application.LoadLevel(4);
			}


			if (GUI.Button(new Rect(45,500,200,100), "Salir")){
				Application.Quit();
			}


		}
}
