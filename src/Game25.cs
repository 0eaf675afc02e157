/*
 * Runs a timed level. Once the level intro panel is hidden, it asks GameManager to start the timer
 * with 21. When the displayed time reads 0, it swaps the normal image for the attack one and
 * reports a loss one second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game25 : MonoBehaviour
{
    Image wandp_watkp, wandp_normal;
    bool timeflag, defflag;

    void Start()
    {
        GetBtn();
        GetMethod();
    }
    
    void Update()
    {
        // timeflag starts the timer only once, on the first frame the intro panel is inactive.
        if (!GameManager._instance.lvl_begin.gameObject.activeSelf && !timeflag)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }

        // The remaining time is read back by parsing the displayed text, so int.Parse throws if
        // that text is not an integer. defflag keeps the loss from being scheduled again on later
        // frames.
        if (int.Parse(GameManager._instance.gettime.text) == 0 && !defflag)
        {
            wandp_normal.gameObject.SetActive(false);
            wandp_watkp.gameObject.SetActive(true);
            defflag = true;
            Invoke("GetDef", 1f);
        }
    }

    public void GetBtn()
    {
        wandp_normal = transform.Find("WolfAndPeople/WAndPNormal").GetComponent<Image>();
        wandp_watkp = transform.Find("WolfAndPeople/WAndPWAtk").GetComponent<Image>();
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
