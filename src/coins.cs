using UnityEngine;

/// <summary>
/// A collectible that counts pickups in the shared static y.
/// </summary>
public class coins : MonoBehaviour {


	public GameObject cube;

	/// <summary>
	/// Static and shared by all coins. coinscomplete resets it when a level starts and again in
	/// done.
	/// </summary>
	public static float y = 0;
	// Use this for initialization
	void Start () {
	
	
	
	}
	
	// Update is called once per frame
	void Update () {
	





	}


	public void OnTriggerEnter(Collider col){

		if (col.tag == "Player") {

			print ("ahoaho");
			// Each trigger enter counts once, because the cube is then hidden.
			y++;



			Invoke ("gayab" , 0f);
			
			
		}



	}




	public void gayab(){


		cube.SetActive (false);
		
		
	}
}
