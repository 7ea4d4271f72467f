/*
 * Drives a loading screen. load_start begins loading build index 1 with activation held back, and
 * async_Process moves the shown percentage up by at most one point per call toward the real
 * progress, treating 0.9 as complete. At 100 it shows the ready text, enables the button and
 * allows the scene to activate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Loading : MonoBehaviour {

    [SerializeField]
    private Text text_jindu;
    [SerializeField]
    private Button button_jindu;
    [SerializeField]
    private GameObject eve;


    private AsyncOperation async;//开始添加异步加载场景     

    private int nowProcess;//当前进度百分比     


    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	}
	private void async_Process()
	{
		if (async == null && nowProcess == 100)
		{
            return;
		}
		int progress = 0;
		if (async.progress < 0.9f)
		{
			progress = (int)(async.progress*100);
 		}
		else
		{
			progress = 100;
		}
		

		if (nowProcess < progress)
		{
			nowProcess += 1;
		}

        
		if (nowProcess < 100)
		{
			text_jindu.text = "正在加载中......   " + nowProcess + "%";

		}
		else
		{
			text_jindu.text = "... 登陆后进入游戏 ...";
            button_jindu.interactable = true;
		}
		if(nowProcess==100)
		{
			async.allowSceneActivation = true;//设置成立即进行。    
		}
	}




	IEnumerator load_start()
	{
		async = SceneManager.LoadSceneAsync(1);
		async.allowSceneActivation = false;//设置成不立即进行。 
		yield return async;
	}
}
