/*
 * On Start, forces the split camera to a square aspect and deactivates its object; Update does
 * nothing.
 */
using UnityEngine;

public class ScreenSplit : MonoBehaviour {
	public Camera splitCamera;
	public GameObject upperPiece;
	public GameObject lowerPiece;
	public float sliceSpeed = 2.0f;

	void Start()  {
		splitCamera.aspect = 1.0f;

		splitCamera.gameObject.SetActive(false);
	}

	void Update() {
	}
}
