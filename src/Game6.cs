/*
 * Runs a timed level whose only outcome is failure: once GameManager's level-begin object is
 * hidden it starts the timer, and when the timer text reads 0 it reports defeat.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game6 : MonoBehaviour
{
    private bool sucflag;
    private bool defflag;
    private bool timeflag;

    void Start()
    {
        GetUI();
        GetUIMethod();
    }

    void Update()
    {
        if(!GameManager._instance.lvl_begin.gameObject.activeSelf && timeflag == false)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }
        // The text stays at 0 on later frames, so defflag limits defeat to a single report.
        if(int.Parse(GameManager._instance.gettime.text) == 0 && defflag == false)
        {
            defflag = true;
            GetDef();
        }
    }

    public void GetUI()
    {

    }

    public void GetUIMethod()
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
