using UnityEngine;

public class jalanAI : MonoBehaviour {
	public Transform tujuan;
	public float kecepatan = 2;
	private bool hidup = true;
	private bool berjalan = true;
	// Update is called once per frame
	void Update () {
		if (hidup && berjalan) {
			transform.position = Vector3.MoveTowards (transform.position, tujuan.position, kecepatan * Time.deltaTime);
		}
	}
	/// <summary>
	/// Stops for a second, then walks on.
	/// </summary>
	public void terluka(){
		berjalan = false;
		Invoke("jalanlagi", 1);
	}
	void jalanlagi(){
		berjalan = true;
	}
	/// <summary>
	/// Stops for good: a pending jalanlagi does not start it again.
	/// </summary>
	public void mati(){
		hidup = false;
	}
}
