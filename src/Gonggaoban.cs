using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// 公告板: the landing's notice board, its text comes from the game server.
/// </summary>
public class Gonggaoban : MonoBehaviour
{

	public Text gonggao_text;//公告文字

	public IEnumerator gg()
	{
		WWW www = new WWW("http://game.example/KHD/gonggao.txt");//地址后面K注意大小写
		yield return www;

		if (www.error == null)
		{
			gonggao_text.text = www.text;
		}
		else
		{
			gonggao_text.text = "公告加载失败,请检查网络.";
		}
	}
}
