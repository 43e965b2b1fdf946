/*
 * Each frame shows only the car picked by mainmenu's static flags c1, c2 and c3. If several are
 * true the last one checked wins, and if none are, nothing changes.
 */
using UnityEngine;

public class Switchcars : MonoBehaviour {


	public GameObject car1;

	public GameObject car2;

	public GameObject car3;



	void  Start (){
	
	
	
	}

	void  Update (){


		if (mainmenu.c1==true) {


			car1.SetActive(true);

			car2.SetActive(false);

			car3.SetActive(false);


		}


		if (mainmenu.c2==true) {
			
			
			car1.SetActive(false);
			
			car2.SetActive(true);
			
			car3.SetActive(false);
			
			
		}


		if (mainmenu.c3==true) {
			
			
			car1.SetActive(false);
			
			car2.SetActive(false);
			
			car3.SetActive(true);
			
			
		}


	}
}
