using UnityEngine;

public class WheelRotator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

		// Spins the object about its local X axis at speed degrees per second. It scales with
		// timeScale, so it stops while paused.
		transform.Rotate (Vector3.right * Time.deltaTime * speed);
	}


	public float speed = 5f;
}
