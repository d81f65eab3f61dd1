using UnityEngine;
using UnityEngine.UI;

public class displaytotalendog : MonoBehaviour {
	public Text totalendog;
	// Use this for initialization
	void Start () {
		// Read once at Start. The count does not update if eggs are collected later in this scene.
		totalendog.text =(endog.jumlahendog()+"/30");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
