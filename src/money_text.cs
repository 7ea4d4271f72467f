/*
 * Matches the main camera's rotation every frame and drifts along its local up axis at up_sdeep
 * units per second.
 */
using UnityEngine;
using UnityEngine.UI;
public class money_text : MonoBehaviour {
    Camera zhu_camera;
    public int up_sdeep;
    void Start () {
        zhu_camera = GameData.gamedata.camera_1;
    }
	
	// Update is called once per frame
	void Update () {
	
        transform.rotation= zhu_camera.transform.rotation;
        transform .Translate(0,Time.deltaTime * up_sdeep,0);
    }
}
