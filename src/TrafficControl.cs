/*
 * Drives an object around a closed loop of waypoints. It turns toward and moves to the current
 * waypoint, and once within 1 unit it advances the index, wrapping to 0 after the last waypoint.
 */
using UnityEngine;

public class TrafficControl : MonoBehaviour {


	public	GameObject	[]	wayPoints;

	public int currentIndex;

	public float movingSpeed;


	public	float	distance;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		


		float currentDistance = Vector3.Distance(transform.position, wayPoints[currentIndex].transform.position);


		if (currentDistance > 1f) {
			

			Quaternion	targetRotation = Quaternion.LookRotation (wayPoints [currentIndex].transform.position - transform.position);
			
			
			// Slerp clamps its factor to 1, so at 60 fps (about 1.67) the turn snaps fully to the
			// target each frame.
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, 100 * Time.deltaTime);
			
			
			
			transform.position = Vector3.MoveTowards (transform.position, wayPoints [currentIndex].transform.position, Time.deltaTime * movingSpeed);

		}



		if (currentDistance <= 1) {
			
			if (currentIndex < (wayPoints.Length) - 1) {
				
				currentIndex++;
			} else {
				
				currentIndex =	0;
			}
			
		}

	}
}
