using UnityEngine;

public class LuBiao : MonoBehaviour {
	

	public Transform[] next_lubiao;

	public Animation dh;
	public string biaoti;//主题
	public string neirong;//内容;

	public Game_Keji gamekeji;
	// Use this for initialization
	void Start () {
		// Adds this marker to CHI.Get_CHI.CHI_LuBiao when it starts.
		CHI.Get_CHI.CHI_LuBiao.Add(this);
	}

}
