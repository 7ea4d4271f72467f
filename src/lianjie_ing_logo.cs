using UnityEngine;

public class lianjie_ing_logo : MonoBehaviour {

    // Use this for initialization
    Transform tran;
	void Awake () {
        tran = transform;
    }
	
	// Update is called once per frame
	void Update () {
        // Spins around Z at a fixed 150 degrees per second.
        tran.Rotate(Vector3.forward* Time.deltaTime*150);
	}
}
