using UnityEngine;

public class Level_max : MonoBehaviour {

    public float sudu;
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
           // Spins around local Z at sudu degrees per second, independent of frame rate.
           transform.Rotate(Vector3.forward * Time.deltaTime * sudu);
    }
}
