/*
 * Runs a dead enemy's short effect. NEW places and shows the debris pieces when effects are on,
 * shows the money amount as text and sets a deadline two seconds ahead. FixedUpdate hides the text
 * after one second and, once the deadline passes, hands this object back to the CHI pool and
 * deactivates it.
 */
using UnityEngine;

public class Guai_DIE : MonoBehaviour
{
    public Transform[] sueipian;
    public TextMesh text;
    float die_time = 0;
    public void NEW(int money)
    {
        for (int i = 0; i < sueipian.Length; i++)
        {
            if (GameData.gamedata.IS_Texiao == true)
            {
                sueipian[i].position = this.transform.position;
                sueipian[i].gameObject.SetActive(true);
            }
            else
            {
                sueipian[i].gameObject.SetActive(false);
            }
        }
        text.gameObject.SetActive(true);
        text.text = string.Empty + money;
        text.transform.position = this.transform.position;
        die_time = Time.time + 2f;
    }
    void die()
    {
        CHI.Get_CHI.CHI_Guai_DIE.Add(this);
        this.gameObject.SetActive(false);
    }
    void FixedUpdate()
    {
        if (die_time < Time.time)
        {
            die();
        }
        if (die_time - 1f < Time.time)
        {
            text.gameObject.SetActive(false);
        }
    }
}
