/*
 * Shows a popup with a title and body, turning literal \n sequences into line breaks. The popup
 * hides on any mouse press that is not over UI.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class map_paixingbang : MonoBehaviour {

    [SerializeField]
    private Text biaoti;
    [SerializeField]
    private Text neirong;

    public GameObject lj;
    public void NEW_pxb(string bt, string nr)
    {
		biaoti.text = bt;
        neirong.text = nr;
        neirong.text = neirong.text.Replace("\\n", "\n");
        gameObject.SetActive(true);

    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButton(0) && !TD_static.IsUi())
        {
            gameObject.SetActive(false);
        }
    }
}
