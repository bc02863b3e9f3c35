using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared energy counter; resetting it in Start means any level that contains this text starts at
/// 0.
/// </summary>
public class kitgoku : MonoBehaviour {
	private Text txt;
    public static int cadena = 0;
	// Use this for initialization
	void Start () {
		

		txt = gameObject.GetComponent<Text>();
		 cadena = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
			// Rewrites the label on every frame from the static value.
			txt.text = "ck: " + cadena; 
	}
}
