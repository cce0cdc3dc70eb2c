using UnityEngine;

public class MoveSample : MonoBehaviour
{
	/// <summary>
	/// Moves 2 units along x from the current position; string easing names are accepted.
	/// </summary>
	void Start()
	{
		//keep moving back and forth
		iTween.MoveBy(gameObject, iTween.Hash("x", 2, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", .1));
	}
}
