/*
 * Runs the login screen. On mobile it sets up the platform SDK, then preloads scene 1 in the
 * background with activation withheld, downloads remote tuning values into TD_static and
 * PlayerPrefs, and shows login and save status. Update refreshes the login texts every 20 frames,
 * and every frame it updates the progress bar and checks the Android back key. SDK events arrive
 * as strings in UserExternalCall and IAPExternalCall, which sdk_start and sdk_init register as
 * listeners. Setting allowSceneActivation in button_go_game is the only point where the preloaded
 * scene switches in, and online save actions are form posts whose lei field selects the action.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System;
using game;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class landing : MonoBehaviour {

	public bool IS_SDK_START;//是否在android正式打包时启动SDK_START;
	public GameObject SDK_START;//SDK_SLDK之初始化UI

	/// <summary>
	/// 登陆  和  接入游戏按钮，开始游戏后 隐藏
	/// </summary>
	public Text test;
	public Text denglu_text;//登陆入口文字
	public Text loading_text;//uid下面的反馈文字
	public Text start_game_text;//开始游戏文字
	public Image load_image;//进度条显示
	public Button gamestart;//开始游戏按钮
	public Text SBM;//设备id
	public Text save_time;//线上存档时间
	public Button huifu_save;//恢复线上存档按钮
	public Button out_button;
	public InputField save_xianshi;
	public Gonggaoban gg;//公告板脚本
	public string banben;
	public Text banben_text;//版本号;
	public GameObject exit_win;//退出框

	/// <summary>
	/// Assigned inside Start, because load_start runs up to its first yield when StartCoroutine is
	/// called, so it is set before the first Update calls load_1.
	/// </summary>
	private AsyncOperation async;
	public Text text_jcdcl;//旧存档转存提示文字
	public GameObject win_jcdcl;//旧存档转存窗口
	bool jcdcl_tishi;//旧存档转存窗口已弹出过,关掉后不再弹出
	bool huifu_ing;//网络存档下载中,进入游戏按钮不可用
	void Awake()
	{
		// SDK setup runs only on Android and iOS, and is skipped when TD_static.qdh() is true.
		// sdk_init runs as a second attempt only if isUserPluginExist reports no user plugin after
		// sdk_start.
		if (Application.platform == RuntimePlatform.Android|| Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(!TD_static.qdh())
			{
			sdk_start();//然后初始化项目参数;
				if(!Game.getInstance().isUserPluginExist()){
					test.text="start0";
					sdk_init();//初始化sdk的参数
				}
			}
		}
	}
	/// <summary>
	/// pdnow and load_www run first, then scene loading starts while the rest of Start resets the
	/// save object and clears gameid, which stays empty until a login callback or button_go_game
	/// sets it.
	/// </summary>
	void Start () {
		pdnow();//是否启动SDK的start面板
		load_www();//加载网络参数
		StartCoroutine(load_start());//启动异步加载
		TD_static.static_GAMEDATASAVE= new GAMEDATASAVE();
		TD_static.gameid = string.Empty;
		get_save_time();//获取存档时间
		SBM.text = "设备:" + SystemInfo.deviceUniqueIdentifier;
		TD_static.game_banben = banben;
		banben_text.text ="游戏版本:"+ TD_static.game_banben;
		StartCoroutine(gg.gg());//公告板的脚本
	}
	void Update()//主要是显示登陆相关的文字信息
	{
		// The text refresh runs only on frames 0, 20, 40 and so on, so the SDK is queried at most
		// once per 20 frames. load_1 and ex below still run every frame.
		if (Time.frameCount % 20 == 0)
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
				case RuntimePlatform.IPhonePlayer:
					if (GameUser.getInstance().isLogined())//如果已登录;(显示登录在信息UI);
					{
						// IDs longer than 13 characters are cut for the login label. A
						// 20-character ID shows its first 13 characters plus "...", while the
						// start text below keeps the full ID.
						if (GameUser.getInstance().getUserID().Length> 13) {
							denglu_text.text = GameUser.getInstance().getUserID().Substring(0, 13) + "...";
						} else {
						denglu_text.text = GameUser.getInstance().getUserID();
						}
						start_game_text.text = "... 进入游戏(" + GameUser.getInstance().getUserID() + ") ...";
				    	// This runs on every refresh while logged in, but jiucundang shows the
				    	// migration window only once because it sets jcdcl_tishi.
				    	jiucundang();//就存档游戏
					}
					else if (TD_static.qdh())
					{
						start_game_text.text = "进入游戏";
					}
					else
					{
						denglu_text.text ="未登陆";
						// The "shangci" key holds the ID of the last account that entered the game
						// through button_go_game. If it exists, that save can be continued without
						// logging in.
						if (!PlayerPrefs.HasKey("shangci"))
						{
							start_game_text.text = "请登陆账号新建存档后，进入游戏";
						}
						else
						{
							start_game_text.text = " ... 继续上次游戏存档(单机版" +PlayerPrefs.GetString("shangci") + ") ...";
						}
					}
					break;
				default:
					start_game_text.text = "进入游戏";
					break;
			}
		    // The logout button is hidden whenever the SDK reports no logout function, and this
		    // script never shows it again.
		    if (!GameUser.getInstance().isFunctionSupported("logout")) {
				out_button.gameObject.SetActive(false);
			}
		}
		load_1();
		ex();
}
    private void ex()
	{
		// On Android the back key tries the user plugin's exit first, then the IAP plugin's exit,
		// and shows exit_win only when neither one supports exit.
		if (Application.platform == RuntimePlatform.Android&&Input.GetKeyDown(KeyCode.Escape))
		{
			if (GameUser.getInstance().isFunctionSupported("exit"))
			{
				GameUser.getInstance().callFuncWithParam("exit", (List<GameParam>)null);
			}
			else if (GameIAP.getInstance().isFunctionSupported("exit"))
			{
				GameIAP.getInstance().callFuncWithParam("exit", (List<GameParam>)null);
			}
			else
			{
                exit_win.SetActive(true);
			}
		}
	}
    public void tui()
    {
        Application.Quit();
    }




   /// <summary>
   /// SDK_START is shown only the first time on this device. The PlayerPrefs flag is written at
   /// once, so later launches skip the panel however it was closed.
   /// </summary>
   private void pdnow()
    {
		if (IS_SDK_START)
		{
			if(!PlayerPrefs.HasKey("ANYSDK_START"))
			{
				SDK_START.SetActive(true);
				PlayerPrefs.SetInt("ANYSDK_START", 1);
			}
		}

    }
    /// <summary>
    /// Quits the application, the same as tui.
    /// </summary>
    public void SDKSTART_BUTTON()
    {
		Application.Quit();
	}

	#region SDK相关
	/// <summary>
	/// 外部调用；用户模块
	/// </summary>
	/// <param name="msg"></param>
	private void UserExternalCall(string msg)
	{
		Debug.Log("UserExternalCall(" + msg + ")");
		// The message must contain both a "code" key and a "msg" key. If either key is missing, or
		// the code is not numeric, an exception is thrown before the switch.
		Dictionary<string, string> dic = GameUtil.stringToDictionary(msg);
		int code = Convert.ToInt32(dic["code"]);
		string data = dic["msg"];
		// Each received code is appended to the debug text, so codes 0 and then 2 add "|0|2".
		test.text+="|"+code;
		switch (code)
		{
			// Code 0 requests a login right away. Code 7 does the same after clearing gameid and
			// the save display, so a logout leads straight back to a login prompt.
			case 0:
							denglu();
				        	Debug.Log("a1");
				break;
			case 1://登陆启动SDK设置的参数;
							sdk_start();
                            Debug.Log("a2");
				break;
			case 2:
							// Code 2 stores the logged-in user ID as gameid and fetches that
							// account's online save time.
							TD_static.gameid = GameUser.getInstance().getUserID();
							get_save_time();
				        	Debug.Log("a3");
				break;
			case 3:
			case 5:
			case 6:
				Debug.Log("a4");
				break;
			case 7://用户注销;
							TD_static.gameid = string.Empty;
							save_time.text = string.Empty;
							huifu_save.interactable = false;
							denglu();
                            Debug.Log("a5");
				break;
			case 8:
				Debug.Log("a6");
                break;
			case 9:
				Debug.Log("a7");
				break;
			case 10:
                Debug.Log("a8");
                break;
            case 11:
                Debug.Log("a9");
                break;
            case 12:
                Application.Quit();
				Debug.Log("a10");
                break;
            case 13:
                Debug.Log("a11");
                break;
            case 14:
				Debug.Log("a12");
                break;
            case 15:
                Debug.Log("a13");
                break;
            case 16:
				Debug.Log("a14");
                break;
			default:
				Debug.Log("a15");
				break;
		}
	}
	/// <summary>
	/// 外部调用；IAP模块
	/// </summary>
	/// <param name="msg"></param>
	private void IAPExternalCall(string msg)
	{
		Debug.Log("IAPExternalCall(" + msg + ")");
		// Parsing works as in UserExternalCall. Only code 30001 acts here, by quitting the
		// application; every other code is ignored.
		Dictionary<string, string> dic = GameUtil.stringToDictionary(msg);
		int code = Convert.ToInt32(dic["code"]);
		string data = dic["msg"];
		switch (code)
		{
			case 0:
				break;
			case 1:
				break;
			case 2:
				break;
			case 3:
				break;
			case 4:
				break;
			case 7:
				break;
			case 30001://退出游戏
				Application.Quit();
				break;
			default:
				break;
		}
	}
	/// <summary>
    /// 登陆
    /// </summary>
    public void denglu()
    {
        // Builds the parameters for GameUser.login. The result is not returned here but arrives
        // later as a code in UserExternalCall.
        Dictionary<string, string> param = new Dictionary<string, string>();
		param.Add("server_id", "1");//服务器id
		param.Add("server_url", "http://sdk.publisher.example/api/User/LoginOauth/");//验证地址
		param.Add("key1", "1");
		param.Add("key2", "1");
        GameUser.getInstance().login(param);
    }
	/// <summary>
	/// 初始化
	/// </summary>
	void sdk_start()
	{
		string appKey = "YOUR_APP_KEY";
		string appSecret = "YOUR_APP_SECRET";
		string privateKey = "YOUR_PRIVATE_KEY";
		string server_url = "http://sdk.publisher.example/api/User/LoginOauth/";
		// Initializes Game, then registers the two handlers by method-name strings, so
		// UserExternalCall and IAPExternalCall must keep these exact names.
		Game.getInstance().init(appKey, appSecret, privateKey, server_url);
		GameUser.getInstance().setListener(this, "UserExternalCall");
		GameIAP.getInstance().setListener(this, "IAPExternalCall");
		return;
	}
	void sdk_init()
	{
		string appKey = "YOUR_APP_KEY";
		string appSecret = "YOUR_APP_SECRET";
		string privateKey = "YOUR_PRIVATE_KEY";
		 string server_url = "http://sdk.publisher.example/api/User/LoginOauth/";

		// Releases the current Game instance, asks the Android activity to reinitialize on Android
		// only, then repeats sdk_start's init and listener registration.
		Game.getInstance().release();
       
		if (Application.platform == RuntimePlatform.Android)//Java接口只在android上有
		{
		   AndroidJavaClass jc = new AndroidJavaClass("com.game.framework.unity.MainActivity");
			AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("mActivity");
			jo.Call("reInit");
		}

		Game.getInstance().init(appKey, appSecret, privateKey, server_url);
		GameUser.getInstance().setListener(this, "UserExternalCall");
		GameIAP.getInstance().setListener(this, "IAPExternalCall");
		return;
	}
    #endregion

    #region 按钮功能
	/// <summary>
	/// 登陆按钮
	/// </summary>
	public void button_denglu()
	{
        // If the user is not logged in, this starts a login; otherwise it opens the platform
        // toolbar through pingtai.
        if (!GameUser.getInstance().isLogined())
        {
            denglu();
        }
        else
        {
            pingtai();//要跳回sdk平台   之前，Login()
        }
	}
	/// <summary>
	/// 注销按钮
	/// </summary>
	public  void button_out_denglu()
	{
		if (GameUser.getInstance().isFunctionSupported("logout"))
		{
			GameUser.getInstance().callFuncWithParam("logout", (List<GameParam>)null);
		}
	}
	/// <summary>
	/// 进入游戏按钮
	/// </summary>
	public  void button_go_game()
	{
		// On mobile without TD_static.qdh(), a logged-in user stores their ID under "shangci" and
		// enters with it as gameid. A logged-out user with no "shangci" is sent to login instead
		// of entering, and otherwise the last account's ID is reused. On other platforms gameid is
		// the fixed key "GAMEDATASAVE". Setting allowSceneActivation lets scene 1 switch in once
		// loading completes.
		if ((Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) && !TD_static.qdh())
		{
			if(GameUser.getInstance().isLogined())
			{
				PlayerPrefs.SetString("shangci", GameUser.getInstance().getUserID());
				TD_static.gameid = GameUser.getInstance().getUserID();
				async.allowSceneActivation = true;
			}
			else if (!PlayerPrefs.HasKey("shangci"))
			{
				button_denglu();
			}
			else
			{
				TD_static.gameid = PlayerPrefs.GetString("shangci");
				async.allowSceneActivation = true;
			}
		}
		else
		{
			TD_static.gameid = "GAMEDATASAVE";
			async.allowSceneActivation = true;
		}
	}
	#endregion
	#region 联网WWW加载公告栏。获取游戏设置参数
	public void load_www()
	{

		StartCoroutine(wwwxml());
	}
	IEnumerator wwwxml()
	{
		WWW xml = new WWW("http://game.example/KHD/gamedata.xml");//地址后面K注意大小写
		yield return xml;
       
		// On an error the status text is cleared and load_www starts a new download, so requests
		// keep repeating until one succeeds.
		if (xml.error == null)
		{
			ReadXMLMono(xml);
			loading_text.text = "网络参数同步";

		}
		else
		{
			Debug.Log("错误");
			loading_text.text =string.Empty;
			load_www();
		}
	}


	//============获取xml相关字段==================
	void ReadXMLMono(WWW xml)
	{
		XmlDocument xmlDoc = new XmlDocument();
		// With XmlResolver set to null, external resources that the document refers to are not
		// resolved.
		xmlDoc.XmlResolver = null;
		string xmlStr = System.Text.Encoding.UTF8.GetString(xml.bytes, 0, xml.bytes.Length);
		// The bytes are decoded as UTF-8, and a leading BOM joined to this exact declaration text
		// is removed. A declaration written with different spacing or quoting stays in place.
		xmlDoc.LoadXml(xmlStr.Replace("\uFEFF<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty));

		XmlNodeList nodeList = null;
		try
		{
			// SelectSingleNode returns null when the root element is not "game". Reading
			// ChildNodes then throws, and the catch ends parsing with nothing applied.
			nodeList = SelectNodeFromXmlDocument(xmlDoc, "game").ChildNodes;
			
		}
		catch
		{
			return;//没有game节点,无参数可读
		}//try


		foreach (XmlNode node in nodeList)
		{
			// Only the children of <data> elements are read, and tag names not listed below are
			// ignored.
			if (node.Name == "data")
			{
				foreach (XmlNode dataNode in node.ChildNodes)
				{
					switch (dataNode.Name)
					{
						case "guanggao_jin":
							if (!string.IsNullOrEmpty(dataNode.InnerText))
							{
								// int.Parse throws on text that is not numeric, which stops all
								// later tags. TD_static always takes the new value, but
								// PlayerPrefs is written only when the value is positive: a remote
								// 0 sets GG_J to 0 for this run while the saved key keeps its old
								// value.
								int jin = int.Parse(dataNode.InnerText);
								TD_static.GG_J = jin;
								if (jin > 0)
								{
									PlayerPrefs.SetInt("GG_J", jin);
								}
							}

							break;
						case "guanggao_yin":
							if (!string.IsNullOrEmpty(dataNode.InnerText))
							{
								int yin = int.Parse(dataNode.InnerText);
								TD_static.GG_Y = yin;
								if (yin > 0)
								{
									PlayerPrefs.SetInt("GG_Y", yin);
								}

							}
							break;
						case "tanyu_pay":
							if (!string.IsNullOrEmpty(dataNode.InnerText))
							{
								int tanyu = int.Parse(dataNode.InnerText);
								// Unlike the other integers, tanyu_pay is stored even when it is
								// zero or negative.
								PlayerPrefs.SetInt("tanyu_pay", tanyu);
							}
							break;
                        case "day_jiangli":
                            if (!string.IsNullOrEmpty(dataNode.InnerText))
                            {
                                int day_jiangli = int.Parse(dataNode.InnerText);
                                TD_static.Day_J = day_jiangli;
                                if (day_jiangli > 0)
                                {
                                    // This value is stored under "day_jin", which differs from the
                                    // tag name.
                                    PlayerPrefs.SetInt("day_jin", day_jiangli);
                                }

                            }
                            break;
						case "hp":
						if(!string.IsNullOrEmpty(dataNode.InnerText))
							{
								// Parsing uses the invariant culture, so "1.5" reads as one and a
								// half whatever the device's locale.
								float hp = float.Parse(dataNode.InnerText, System.Globalization.CultureInfo.InvariantCulture);
								PlayerPrefs.SetFloat("WEB_HP", hp);
							}
							break;
						case "jia":
						if(!string.IsNullOrEmpty(dataNode.InnerText))
							{
								float jia = float.Parse(dataNode.InnerText, System.Globalization.CultureInfo.InvariantCulture);
								PlayerPrefs.SetFloat("WEB_JIA", jia);
							}
							break;


					}
				}
			}
		}
	}
	/// <summary>
	/// 通过传入XmlDocument类型的XmlDoc参数,和需要获取节点名称的 NodeName 参数获取到
	/// 需要的XML节点
	/// </summary>
	/// <param name="XmlDoc"></param>
	/// <param name="NodeName"></param>
	/// <returns></returns>
	public XmlNode SelectNodeFromXmlDocument(XmlDocument XmlDoc, string NodeName)
	{
		return XmlDoc.SelectSingleNode(NodeName);
	}

	#endregion
	#region 加载相关
	IEnumerator load_start()
	{
		// Activation is withheld, so progress stops at 0.9 until allowSceneActivation is set. That
		// is why load_1 treats 0.9 as fully loaded.
		async = SceneManager.LoadSceneAsync(1);
		async.allowSceneActivation = false;
		yield return async;
	}
	private void load_1()
	{
		// A progress of 0.45 shows a 45% bar with the start button disabled. From 0.9 the bar is
		// full, and the button is enabled unless a save restore is running.
		if (async.progress < 0.9f)
		{
			load_image.fillAmount = async.progress;
            gamestart.interactable = false;
		}
		else
		{
			load_image.fillAmount = 1;
			gamestart.interactable = !huifu_ing;
		}
	}
	#endregion

	#region 上线存档相关
	/// <summary>
	/// Works only when logged in. It posts the user ID with lei 1, and www_save_time handles the
	/// reply.
	/// </summary>
	void get_save_time()
	{
		if (GameUser.getInstance().isLogined())
		{
			string url = "http://game.example/KHD/gamesave.php";//地址后面K注意大小写
			WWWForm form = new WWWForm();
			form.AddField("uid",GameUser.getInstance().getUserID());
			form.AddField("lei", 1);
			StartCoroutine(www_save_time(url, form));
		}
	}
	IEnumerator www_save_time(string u, WWWForm f)
	{
		var www = new WWW(u, f);
		yield return www;

		if (www.error == null)
		{
			// A reply of exactly "null" means there is no online save. Any other text is shown as
			// the save time and enables the restore button.
			if (www.text != "null")
			{
				save_time.text = www.text;
				huifu_save.interactable = true;
			}
			else
			{
				save_time.text = "暂无存档";
				huifu_save.interactable = false;
			}
		}
		else
		{
			save_time.text = "读取网络错误"; 
			huifu_save.interactable = false;
		}
	}
	public void button_huifu()
	{//恢复存档
		if (GameUser.getInstance().isLogined())
		{
			string url = "http://game.example/KHD/gamesave.php";//地址后面K注意大小写
			WWWForm form = new WWWForm();
			form.AddField("uid", GameUser.getInstance().getUserID());
			form.AddField("lei", 2);
			StartCoroutine(www_huifu(url, form));
		}
	}
	/// <summary>
	/// gamestart is disabled and huifu_ing is set for the whole download, so load_1 cannot enable
	/// entering mid-restore. Both are reset at the end whatever the result.
	/// </summary>
	IEnumerator www_huifu(string u, WWWForm f)
	{
		loading_text.text = "正在加载网络存档...请稍等...";
		gamestart.interactable = false;
		huifu_ing = true;
		var www = new WWW(u, f);
		yield return www;

		if (www.error == null)
		{
			if (www.text != "null")
			{
				GAMEDATASAVE sr_json = IOHelper.yz_save(www.text, typeof(GAMEDATASAVE)) as GAMEDATASAVE;
				// The downloaded save replaces the local one only if it deserializes and its
				// user_id matches the logged-in account; otherwise local data is left as it was.
				if (sr_json != null && sr_json.user_id == GameUser.getInstance().getUserID())
				{
					PlayerPrefs.SetString(GameUser.getInstance().getUserID(), www.text);//覆盖本地存档
					loading_text.text = "网络存档已覆盖!!";
				}
				else
				{
					loading_text.text = "网络存档异常!!";
				}
			}
			else
			{
				loading_text.text = "暂无网络存档!!";
			}
		}
		else
		{
			loading_text.text = "网络存档下载失败!!";
		}
		huifu_ing = false;
		gamestart.interactable = true;
	}
	#endregion

	#region 旧存档相关
	/// <summary>
	/// Migration is offered only when a save exists under the old "GAMEDATASAVE" key, and only once
	/// per instance, since nothing resets jcdcl_tishi.
	/// </summary>
	void jiucundang()
	{
		if (PlayerPrefs.HasKey("GAMEDATASAVE") && !jcdcl_tishi)
		{
			jcdcl_tishi = true;
			text_jcdcl.text = "旧版本存档升级:是否将改存档,绑定账号ID[" + GameUser.getInstance().getUserID() + "]?.绑定后即可将存档保存至网络.";
			win_jcdcl.SetActive(true);
		}
	}
	public void button_jcdcl()
	{
		// The old save is copied to "JIU_CUNDANG" and to the user's ID key, and the old key is
		// deleted, before the server is contacted. The local move therefore stands even if the
		// request fails.
		if (PlayerPrefs.HasKey("GAMEDATASAVE") && GameUser.getInstance().isLogined())
		{
			PlayerPrefs.SetString("JIU_CUNDANG", PlayerPrefs.GetString("GAMEDATASAVE"));
			PlayerPrefs.SetString(GameUser.getInstance().getUserID(), PlayerPrefs.GetString("GAMEDATASAVE"));
			PlayerPrefs.DeleteKey("GAMEDATASAVE");
			if (GameUser.getInstance().isLogined())
			{
				string url = "http://game.example/KHD/onebiaojicz.php";//地址后面K注意大小写
				WWWForm form = new WWWForm();
				form.AddField("uid",GameUser.getInstance().getUserID());
				form.AddField("sbm", SystemInfo.deviceUniqueIdentifier);
				StartCoroutine(www_biaoji_cz(url, form));
			}
		}
	}
	IEnumerator www_biaoji_cz(string u, WWWForm f)
	{
		var www = new WWW(u, f);
		yield return www;

		if (www.error == null)
		{
			if (www.text == "OK")
			{
				// On "OK" the save under the user's key is reloaded and stamped with this user_id
				// so that wangluo_save's ID check passes. It is then written back through
				// IOHelper.SetData and uploaded.
				string save_json1 = PlayerPrefs.GetString(GameUser.getInstance().getUserID());
				GAMEDATASAVE gamesave = IOHelper.yz_save(save_json1, typeof(GAMEDATASAVE)) as GAMEDATASAVE;
				gamesave.user_id =GameUser.getInstance().getUserID();
				IOHelper.SetData(GameUser.getInstance().getUserID(), gamesave);
				loading_text.text = "存档升级成功！并且保存至网络!";
				wangluo_save(gamesave);//网络存档(它的文字在后,拒绝时不被盖掉)
			}
			else
			{
				loading_text.text = "服务器处理错误!" + www.text;
			}
		}
		else
		{
			loading_text.text = "请保持网络通畅环境！" + www.text;
		}
	}
	#endregion
	#region 网络存档
	/// <summary>
	/// Sums nowji over kejishu: entries at 3, 5 and 0 give 8, and an empty list gives 0.
	/// </summary>
	int sj_keji(GAMEDATASAVE gamesave)
	{
		int sj_keji = 0;
		for (int i = 0; i < gamesave.kejishu.Count; i++)
		{
			sj_keji += gamesave.kejishu[i].nowji;
		}

		return sj_keji;

	}
	public void wangluo_save(GAMEDATASAVE gamesave)
	{
		bool cuowu = false;
		loading_text.text = "ERROR.";
		// The upload is refused when gamebi exceeds zj_jinbi by more than 5000, when keyanbi
		// exceeds zj_yinbi, when "gongji_dqzb" is 1, when no user is logged in, or when the save's
		// user_id differs. For example, gamebi 12000 with zj_jinbi 6000 fails because 12000 >
		// 11000.
		if (gamesave.gamebi > gamesave.zj_jinbi+5000 ||  gamesave.keyanbi > gamesave.zj_yinbi || PlayerPrefs.GetInt("gongji_dqzb") == 1)
		{
			loading_text.text = "数据异常.";
			cuowu = true;
		}
		if (!GameUser.getInstance().isLogined())
		{
			loading_text.text +="未登录.";
			cuowu = true;
		}
		else if (gamesave.user_id != GameUser.getInstance().getUserID())
		{
			loading_text.text += "存档保存出现错误";
			cuowu = true;
		}
		if (!cuowu)
		{
			string url = "http://game.example/KHD/gamesave.php";//地址后面K注意大小写
			WWWForm form = new WWWForm();
			form.AddField("uid", GameUser.getInstance().getUserID());
			form.AddField("sbm", SystemInfo.deviceUniqueIdentifier);
			// The uploaded save text is read from PlayerPrefs under the user ID rather than built
			// from gamesave, so it reflects whatever is stored locally when this is called.
			form.AddField("save", PlayerPrefs.GetString(GameUser.getInstance().getUserID()));
			form.AddField("keji", sj_keji(gamesave));
			form.AddField("lei", 3);
			form.AddField("data", "|充金:" + gamesave.tj_cz() + "|金:" + gamesave.gamebi + "|银:" + gamesave.keyanbi + "|战绩金:" + gamesave.zj_jinbi + "|战绩银:" + gamesave.zj_yinbi);
			StartCoroutine(www_wangluo_save(url, form));
		}
	}
	IEnumerator www_wangluo_save(string u, WWWForm f)
	{
		loading_text.text = "正在网络保存...";
		var www = new WWW(u, f);
		yield return www;

		if (www.error == null)
		{
			// Only the exact reply "save_ok" counts as success; any other reply is shown after
			// "e:".
			if (www.text == "save_ok")
			{
				loading_text.text = "网络保存成功";
			}
			else
			{
				loading_text.text = "e:" + www.text;
			}
		}
		else
		{
			loading_text.text = "网络保存失败";
		}
	}
	#endregion

	public void pingtai(){
		// The toolbar is opened with parameter 5 only when the SDK supports it; otherwise nothing
		// happens.
		GameParam paramt = new GameParam(5);
        if (GameUser.getInstance().isFunctionSupported("showToolBar"))
        {
			GameUser.getInstance().callFuncWithParam("showToolBar",paramt);
        }

	}
}
