/*
 * Lets keys toggle lights on this object; both start switched off.
 */
using UnityEngine;

public class car_light_control : MonoBehaviour {

	private Light light;
	private Light interior_light;

	public bool interior_light_bool = false;

	// Use this for initialization
	void Start () {
		light = gameObject.GetComponent<Light> ();
		interior_light = gameObject.GetComponent<Light> ();



		light.enabled = false;
		interior_light.enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
		// interior_light_bool picks which key works: with it false only Q responds, with it true
		// only T.
		if(Input.GetKeyDown(KeyCode.Q)&& interior_light_bool == false){
			light.enabled =!light.enabled;
		}
		if(Input.GetKeyDown (KeyCode.T) && interior_light_bool == true){
			interior_light.enabled =!interior_light.enabled;
		}
	}
}
