/*
 * Runs a timed level with no player input of its own. A 21-second countdown starts once the level
 * intro object is hidden, and a loss is reported half a second after the displayed time parses to
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Game31 : MonoBehaviour
{
    private bool sucflag;
    private bool defflag;
    private bool timeflag;
    // Start is called before the first frame update
    void Start()
    {
        GetBtn();
        GetMethod();
    }

    // Update is called once per frame
    void Update()
    {
        if (!GameManager._instance.lvl_begin.gameObject.activeSelf && !timeflag)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }
        if (int.Parse(GameManager._instance.gettime.text) == 0 && !defflag)
        {
            // Set before the delayed call so that later frames still showing 0 do not schedule it
            // again.
            defflag = true;
            Invoke("GetDef", .5f);
        }
    }
    public void GetBtn()
    {

    }
    public void GetMethod()
    {       
    }
    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }
    public void GetDef()
    {
        GameManager._instance.GetDef();
    }

}
