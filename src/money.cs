using UnityEngine;

public class money : MonoBehaviour {

    public int up_speed;
    void Awake () {
    }
	// Update is called once per frame
	void Update () {
        // Spins around Z at up_speed × 150 degrees per second; for example, up_speed 2 gives 300.
        transform.Rotate(0, 0, Time.deltaTime * up_speed*150);
    }
}
