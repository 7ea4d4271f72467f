/*
 * Turns player input into selection and camera movement. Each frame, a left-click release outside
 * the UI closes any open windows and markers, then casts a ray against the tower, monster and sign
 * layers. By layer and tag, the hit opens the upgrade, build or enemy panel, or shows a text
 * prompt. The open markers and panels are kept in private fields so Close_Allwin can tear them
 * down later, and shengjikuang opens the upgrade view for a tower chosen from code. Touch input
 * pans and zooms the camera, and every second frame camera_maxmin records height flags and clamps
 * the position inside the configured box.
 */
using UnityEngine;
using UnityEngine.UI;



public class GameCtrl : MonoBehaviour
{
	//GameObject 快捷
	public GameObject Kuang_Xuanding;
	public GameObject Kuang_Fanwei;
	public GameObject Kuang_Fanwei_fuzhu;
	public GameObject Kuang_Diren;
	//UI 快捷
	public UI_SHENGJI UI_SHENGJI;
	public UI_JIANZAO UI_JIANZAO;
	public UI_Diren UI_DIREN;
	public TISHIKUANG TISHIKUANG;
	//摄像机 属性
	public GameObject game_camera;
	public float seep_camera;
	public float seep_jianpan;//键盘控制摄像机速度
	public float seep_camera_phone;
	public float fangda_seep_camera;
    /// <summary>
    /// These are the clamp limits used by camera_maxmin; each axis checks max before min, so if a
    /// max is below its min the position ends at the min.
    /// </summary>
    public float maxX_camera;
    public float minX_camera;
    public float maxZ_camera;
    public float minZ_camera;
    public float maxY_camera;
    public float minY_camera;
    /// <summary>
    /// Set in camera_maxmin at heights 170, 200 and 230, not the values in the names, and measured
    /// before that call clamps the position.
    /// </summary>
    public bool IS_camera_y_150;
    public bool IS_camera_y_180;
    public bool IS_camera_y_230;

    //中间变量
    private Vector3 mouse_position;
	private Vector2 oldPosition1;//手机专用
	private Vector2 oldPosition2;
    private bool camera_open;//右键是不是按下
	/// <summary>
	/// These fields are non-null while a marker or panel is open; Close_Allwin relies on them to
	/// know what to tear down.
	/// </summary>
	private GameObject xuanding;
	private GameObject fanwei;
	private UI_SHENGJI SHENGJI;//用于记录那个UI打开窗口的 组件引用
	private UI_JIANZAO JIANZAO;
	private UI_Diren DIREN;

	// Update is called once per frame
	void Update()
	{
        // Clamping runs on even frames only, so the camera can sit outside its bounds for one
        // frame after a move.
        ctrl_xuanding();
        ctrl_camera_phone();
        if (Time.frameCount % 2 == 0)
        {
            camera_maxmin();
        }
	}
	void ctrl_xuanding()
    {
        // Only the button release selects, and any release off the UI first clears the previous
        // selection, even when the ray then hits nothing.
        if (Input.GetMouseButtonUp(0) && !TD_static.IsUi())
        {
            Close_Allwin();
            Ray ray;
            RaycastHit hit;
            //射线投射
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The ray covers only these three layers; the switch below dispatches on layer numbers
            // 8, 9 and 16, and a hit on any other layer does nothing.
            LayerMask layer_o = LayerMask.GetMask("Tower", "Guai", "LuBiao");
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, layer_o))//输入射线数据
            {
                switch (hit.transform.gameObject.layer)
                {
                    // Layer 8 always gets a selection marker at the object's position; the tag
                    // then chooses between the tower upgrade panel, the build panel or the vehicle
                    // prompt.
                    case 8:
						Quaternion xuanding_quat = Quaternion.Euler(-90, 0, 0);
                        Vector3 xuanding_vector = new Vector3(hit.transform.position.x, hit.transform.position.y, hit.transform.position.z);
                        //生成选定框。
                        xuanding = GameData.gamedata.chu_GameObject(Kuang_Xuanding, xuanding_vector, xuanding_quat);
                            
                        UI_Kuang_Diren xuanding_set = xuanding.GetComponent<UI_Kuang_Diren>();
                        xuanding_set.guai = hit.transform.gameObject;


						//防御塔
						if (hit.transform.tag == "Ta")
						{
							//开始载入升级窗口
							SHENGJI = UI_SHENGJI;
							UI_SHENGJI.gameObject.SetActive(true);
							// Support towers get a different range-marker prefab; both kinds of
							// marker receive the tower object and its TaData.
							TaData tower_tadata = hit.transform.GetComponent<TaData>();

							//生成范围框
							if (tower_tadata.ta_fl== TA_FL.辅助)
							{
                                //fuzhu
								fanwei = GameData.gamedata.chu_GameObject(Kuang_Fanwei_fuzhu, xuanding_vector, xuanding_quat);
								UI_Kuang_Diren fanwei_set2 = fanwei.GetComponent<UI_Kuang_Diren>();
								fanwei_set2.guai = hit.transform.gameObject;
								fanwei_set2.tadata = tower_tadata;

							}
							else
							{

							fanwei = GameData.gamedata.chu_GameObject(Kuang_Fanwei, xuanding_vector, xuanding_quat);
							UI_Kuang_Diren fanwei_set = fanwei.GetComponent<UI_Kuang_Diren>();
							fanwei_set.guai = hit.transform.gameObject;
							fanwei_set.tadata = tower_tadata;

							}

							// Marker scale is half the tower's total range on every axis; for
							// example, a range of 12 gives a scale of 6.
							fanwei.transform.localScale = new Vector3(tower_tadata.zong_fanwei * 0.5f, tower_tadata.zong_fanwei * 0.5f, tower_tadata.zong_fanwei * 0.5f);
							
							//UI窗口传递塔变量。
								SHENGJI.tadata = hit.transform.GetComponent<TaData>();
								// NEW is called after tadata is assigned, so the panel reads the
								// newly selected tower.
								SHENGJI.NEW();//选定新塔

						}
						else
                        if (hit.transform.tag == "DIJI")
                        {
							//建造窗口
							JIANZAO = UI_JIANZAO;
							UI_JIANZAO.gameObject.SetActive(true);

							JIANZAO.diji = hit.transform.gameObject;
						}
						else
						if (hit.transform.tag == "YiDongJianZhu")
						{
							TISHIKUANG.da_tishi("插着钥匙的汽车", "插着钥匙的汽车,随便上个人都能开走.", Color.yellow);
						}
						break;
                    // Monster markers sit at height 1 rather than at the monster's own height, and
                    // NEW is called on both the marker and the enemy panel after their targets are
                    // set.
                    case 9:
						Quaternion xuanding_quat2 = Quaternion.Euler(-90, 0, 0);
						Vector3 xuanding_vector2 = new Vector3(hit.transform.position.x, 1, hit.transform.position.z);
						//生成选定框。
						xuanding = GameData.gamedata.chu_GameObject(Kuang_Diren, xuanding_vector2, xuanding_quat2);

						UI_Kuang_Diren xuanding_set2 = xuanding.GetComponent<UI_Kuang_Diren>();
						xuanding_set2.guai = hit.transform.gameObject;
						xuanding_set2.NEW();

						UI_DIREN.gameObject.SetActive(true);
						DIREN = UI_DIREN;
						DIREN.guaidata = hit.transform.GetComponent<GuaiData>();
						DIREN.NEW();
						break;
					// Signs with these four tags show their title and text; LuBiao_YH also passes
					// its gamekeji value, and other tags on this layer are ignored.
					case 16:
						if (hit.transform.tag == "LuBiao_HP" || hit.transform.tag == "LuBiao_JIA" ||
							hit.transform.tag == "SX_ZhuanHuan" || hit.transform.tag == "ChuanSongMen")
						{
							LuBiao get_lb = CHI.Get_CHI.GetChi_LuBiao(hit.transform.gameObject);
							TISHIKUANG.da_tishi(get_lb.biaoti, get_lb.neirong, Color.yellow);
						}
						else if (hit.transform.tag == "LuBiao_YH")
						{
							LuBiao get_lb = CHI.Get_CHI.GetChi_LuBiao(hit.transform.gameObject);
							TISHIKUANG.da_tishi(get_lb.biaoti, get_lb.neirong, Color.yellow, get_lb.gamekeji);
						}
						break;
					default:
                        break;
                }
            }
        }
    }


	/// <summary>
	/// Right-drag pans by the offset from the press point recorded on button down, not from the
	/// previous frame, so holding the mouse still away from that point keeps the camera moving; for
	/// example, 30 pixels right, seep_camera 0.01 and mingandu 0.8 move 0.3 units per frame.
	/// Without a drag, the Horizontal and Vertical input axes pan instead.
	/// </summary>
	void ctrl_camera_PC ()
	{
		//摄像机大轴
		if (Input.GetMouseButtonDown(1))
		{
			mouse_position = Input.mousePosition;
			camera_open = true;
		}
		if (Input.GetMouseButtonUp(1))
		{
			camera_open = false;
		}
		if (Input.GetMouseButton(1) && camera_open == true)
		{
			//摄像机平移
			Vector3 mouse_fanwei = Input.mousePosition - mouse_position;
			
			// Adding 0.2 keeps panning possible when the sensitivity mingandu is 0.
			float mouseX = (mouse_fanwei.x * seep_camera)*(GameData.gamedata.mingandu+0.2f);
			float mouseY = (mouse_fanwei.y * seep_camera)* (GameData.gamedata.mingandu + 0.2f);
			game_camera.transform.Translate(mouseX, 0, mouseY);

			//鼠标定义原点： mouse_position
			//鼠标定义终点： Input.mousePosition
			//鼠标移动范围： pos2 - pos1
			//场景获取的范围，大概就是鼠标移动的距离 mouse_fanwei.x *seep_camera (真正移动的距离)

		}
		else
		{
			//摄像机键盘移动
			float H_jianpan = Input.GetAxis("Horizontal") * seep_jianpan*seep_camera * (GameData.gamedata.mingandu + 0.2f);
			float V_jianpan = Input.GetAxis("Vertical") * seep_jianpan * seep_camera * (GameData.gamedata.mingandu + 0.2f);
			game_camera.transform.Translate(H_jianpan, 0, V_jianpan);
		}
		//摄像机小轴 z轴
		if (Input.mouseScrollDelta != new Vector2(0, 0))
		{
			// Scrolling moves the camera along its local y axis by ten times fangda_seep_camera
			// per scroll unit, downward when scrolling up.
			game_camera.transform.Translate(0, - fangda_seep_camera * Input.mouseScrollDelta.y *10, 0);
			//推拉摄像机
		}
	}
	void ctrl_camera_phone()
	{
		if (Input.touchCount == 1)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Moved && !TD_static.IsUi())
			{
				Vector3 yidong = Input.GetTouch(0).deltaPosition;

				// The movement is negated so the scene follows the finger; touches over UI are
				// ignored.
				game_camera.transform.Translate(-yidong.x * seep_camera_phone * (GameData.gamedata.mingandu + 0.2f), 0, -yidong.y * seep_camera_phone * (GameData.gamedata.mingandu + 0.2f));
			}
		}
		if (Input.touchCount > 1 && !TD_static.IsUi())
		{
			// A new pinch compares with where its own fingers went down, not with the last gesture.
			if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(1).phase == TouchPhase.Began)
			{
				oldPosition1 = Input.GetTouch(0).position;
				oldPosition2 = Input.GetTouch(1).position;
			}
			else if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
			{
				//两只手指
				Vector2 tempPosition1 = Input.GetTouch(0).position;//得到第0只手指的第1次的坐标
				// Each Moved frame steps the camera by a fixed fangda_seep_camera, however far the
				// fingers actually moved.
				Vector2 tempPosition2 = Input.GetTouch(1).position;//得到第1只手指的第2次的坐标
																   //判断放大还是缩小
				if (isEnlarge(oldPosition1, oldPosition2, tempPosition1, tempPosition2))
				{
					//放大
					game_camera.transform.Translate(0, -fangda_seep_camera, 0);
				}
				else
				{
					//缩小
					game_camera.transform.Translate(0, fangda_seep_camera, 0);
				}
				// Storing the new positions makes the next comparison run frame to frame.
				oldPosition1 = tempPosition1;
				oldPosition2 = tempPosition2;
			}
		}
	}
    /// <summary>
    /// Compares the finger spacing before and after, and equal spacing counts as shrinking; for
    /// example, fingers 100 pixels apart moving to 120 return true, which lowers the camera.
    /// </summary>
    bool isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
    {
        //函数传入上一次触摸两点的位置，与本次触摸两点的位置计算出用户的手势
        float leng1 = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
        float leng2 = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
        if (leng1 < leng2)
        {
            //放大手势
            return true;
        }
        else
        {
            //缩小手势
            return false;
        }
    }
    void camera_maxmin()
    {
        if (game_camera.transform.position.y >= 170)
        {
            IS_camera_y_150 = true;
        }
        else
        {
            IS_camera_y_150 = false;
        }

        if (game_camera.transform.position.y >= 200)
        {
            IS_camera_y_180 = true;
        }
        else
        {
            IS_camera_y_180 = false;
        }

        if (game_camera.transform.position.y >= 230)
        {
            IS_camera_y_230 = true;
        }
        else
        {
            IS_camera_y_230 = false;
        }

        //以下为最大最小伸缩
        if (game_camera.transform.position.y > maxY_camera)
        {
            game_camera.transform.position = new Vector3(game_camera.transform.position.x, maxY_camera, game_camera.transform.position.z);
        }
        if (game_camera.transform.position.y < minY_camera)
        {
            game_camera.transform.position = new Vector3(game_camera.transform.position.x, minY_camera, game_camera.transform.position.z);
        }
        if (game_camera.transform.position.x > maxX_camera)
        {
            game_camera.transform.position = new Vector3(maxX_camera, game_camera.transform.position.y, game_camera.transform.position.z);
        }
        if (game_camera.transform.position.x < minX_camera)
        {
            game_camera.transform.position = new Vector3(minX_camera, game_camera.transform.position.y, game_camera.transform.position.z);
        }
        if (game_camera.transform.position.z > maxZ_camera)
        {
            game_camera.transform.position = new Vector3(game_camera.transform.position.x, game_camera.transform.position.y, maxZ_camera);
        }
        if (game_camera.transform.position.z < minZ_camera)
        {
            game_camera.transform.position = new Vector3(game_camera.transform.position.x, game_camera.transform.position.y, minZ_camera);
        }
    }
    /// <summary>
    /// Opens the same upgrade view that a tower click opens, for a TaData chosen elsewhere. It does
    /// not call Close_Allwin, so whatever xuanding and fanwei held before is replaced, and the
    /// range marker gets no tadata here.
    /// </summary>
    public void shengjikuang(TaData tadata_)
	{
		Quaternion xuanding_quat = Quaternion.Euler(-90, 0, 0);
		Vector3 xuanding_vector = new Vector3(tadata_.transform.position.x, tadata_.transform.position.y, tadata_.transform.position.z);
		//生成选定框。
		xuanding = GameData.gamedata.chu_GameObject(Kuang_Xuanding, xuanding_vector, xuanding_quat);

		UI_Kuang_Diren xuanding_set = xuanding.GetComponent<UI_Kuang_Diren>();
		xuanding_set.guai = tadata_.transform.gameObject;

		SHENGJI = UI_SHENGJI;
		UI_SHENGJI.gameObject.SetActive(true);
		if (tadata_.ta_fl == TA_FL.辅助)
		{
			//fuzhu
			fanwei = GameData.gamedata.chu_GameObject(Kuang_Fanwei_fuzhu, xuanding_vector, xuanding_quat);
			UI_Kuang_Diren fanwei_set2 = fanwei.GetComponent<UI_Kuang_Diren>();
			fanwei_set2.guai = tadata_.transform.gameObject;

		}
		else
		{
			fanwei = GameData.gamedata.chu_GameObject(Kuang_Fanwei, xuanding_vector, xuanding_quat);
			UI_Kuang_Diren fanwei_set = fanwei.GetComponent<UI_Kuang_Diren>();
			fanwei_set.guai = tadata_.transform.gameObject;
		}
		fanwei.transform.localScale = new Vector3(tadata_.zong_fanwei * 0.5f, tadata_.zong_fanwei * 0.5f, tadata_.zong_fanwei * 0.5f);

		//UI窗口传递塔变量。
		SHENGJI.tadata = tadata_;
		SHENGJI.NEW();//选定新塔
	}
	/// <summary>
	/// Each branch runs only for what is open and then nulls its field, so a second call does
	/// nothing. The upgrade panel cancels its branch selection and hides zhuxi before losing its
	/// tower, and the build panel restores its colours before its references are cleared.
	/// </summary>
	public void Close_Allwin()
	{
		if (xuanding != null)
		{
			GameData.gamedata.shan_GameObject(xuanding);
			xuanding = null;
		}
		if (fanwei != null)
		{
			GameData.gamedata.shan_GameObject(fanwei);
			fanwei = null;
		}
		if (SHENGJI != null)
		{
			SHENGJI.button_fencha_shengji_quxiao();
			SHENGJI.zhuxi.gameObject.SetActive(false);
			SHENGJI.tadata = null;
			SHENGJI.gameObject.SetActive(false);
			SHENGJI = null;
		}
		if (JIANZAO != null)
		{
			JIANZAO.color_huanyuan();
			JIANZAO.tadata = null;
			JIANZAO.diji = null;
			JIANZAO.gameObject.SetActive(false);
			JIANZAO = null;
		}
		if (DIREN != null)
		{
			DIREN.gameObject.SetActive(false);
			DIREN = null;
		}


	}


}
