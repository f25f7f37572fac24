using UnityEngine;

public class CreditsLoop : MonoBehaviour {
	private Vector3 initPos						= new Vector3(0f, -1000f, 0f);
	private float speed							= 0.25f;

	// Use this for initialization
	void Start () {
		transform.localPosition 				= initPos;
	}

	void OnEnable () {
		// Resetting on enable restarts the scroll each time the credits panel reopens.
		transform.localPosition					= initPos;
	}
	
	// Update is called once per frame
	void Update () {
		// Past 1100 local units the text wraps back to the start, so credits loop endlessly.
		if (transform.localPosition.y > 1100f) {
			transform.localPosition = initPos;		
		}
		transform.Translate(Vector3.up * Time.deltaTime * speed);
	}
}
