using UnityEngine;

public class RotateSample : MonoBehaviour
{
	/// <summary>
	/// RotateBy counts in full turns: 0.25 × 360 gives 90 degrees.
	/// </summary>
	void Start()
	{
		//keep spinning back and forth
		iTween.RotateBy(gameObject, iTween.Hash("x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
	}
}
