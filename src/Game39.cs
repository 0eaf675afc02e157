/*
 * Runs a timed contest. Start passes 10 to GameManager.GetTime. Each frame, Update parses the
 * shared countdown text, and once it reads 0 it compares the player's number with the robot's.
 */
using UnityEngine;
using UnityEngine.UI;
public class Game39 : MonoBehaviour
{
    Text peonum, robnum;
    bool sucflag, defflag;
    private void Start()
    {
        
        GetUI();
        GetUIMethod();
        GameManager._instance.GetTime(10);
    }
    private void Update()
    {
        // int.Parse throws if the countdown, You/Number or Robot/Number text is not a plain
        // integer.
        if(int.Parse(GameManager._instance.gettime.text)==0)
        {
            // Ties go to the player. For example, You 4 and Robot 4 gives 4 <= 4, so success is
            // reported.
            if(int.Parse(peonum.text)<=int.Parse(robnum.text)&&!sucflag)
            {
                sucflag = true;
                GetSuc();
            }
            else if(int.Parse(peonum.text) > int.Parse(robnum.text) && !defflag)
            {
                defflag= true;
                GetDef();
            }
        }
    }
    public void GetUI()
    {
      peonum=  transform.Find("You/Number").GetComponent<Text>();
       robnum= transform.Find("Robot/Number").GetComponent<Text>();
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
