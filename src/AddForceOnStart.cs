/*
 * Gives this object's 2D rigidbody one upward push when play starts, optionally with random
 * sideways force and spin.
 */
using UnityEngine;

public class AddForceOnStart : MonoBehaviour {
	[SerializeField]
	private bool randomizeDirection;
	[SerializeField]
	private float startForce = 600f;

	private Rigidbody2D cachedRb2d;

	void Awake(){
		cachedRb2d = GetComponent<Rigidbody2D>();
	}

	// Use this for initialization
	void Start () {
		if(randomizeDirection){
			// With the default 600, sideways force falls between -200 and 200, and upward force
			// totals 601.
			cachedRb2d.AddForce(new Vector2(Random.Range(-startForce/3, startForce/3),1) + Vector2.up * startForce); 
			// Spin lies within a tenth of startForce each way, so ±60 by default.
			cachedRb2d.AddTorque(Random.Range(-startForce/10, startForce/10));
		} else {
			cachedRb2d.AddForce(Vector2.up * startForce);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
