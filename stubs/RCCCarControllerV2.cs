// Stand-in for the car controller asset's component: only the two steering settings that src/ sets.
// It does not drive the car.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
}
