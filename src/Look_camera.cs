using UnityEngine;

public class Look_camera : MonoBehaviour {
    #region 变量


    #endregion

    // Update is called once per frame
    void Update () {
        // Turns to face the main camera every frame.
        transform.LookAt(GameData.gamedata.camera_1.transform);
	}
}
