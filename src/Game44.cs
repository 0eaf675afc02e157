/*
 * Times a scene from the GameManager's displayed time. Clicks on either the Drug or Flower button
 * report failure. Update starts the timer once the level's opening panel is hidden, then watches
 * the time text each frame. At 10 it shows the FBlood image and reports success after a second. At
 * 0 it reports failure after half a second.
 */
using UnityEngine;
using UnityEngine.UI;

/********糖/精神(毒/医)********
 * 
 * 3/26更新，播放时间更新
 * 欠布片需要配置
 */
public class Game44 : MonoBehaviour
{
    private Button drug, flower;
    private Image Fblood;

    private bool sucflag = false;
    private bool defflag = false;
    private bool timeflag = false;

    private void Start()
    {
        GetBtn();
        GetMethod();
    }

    private void Update()
    {
        // timeflag makes GetTime(21) run only once, on the first frame after lvl_begin is hidden.
        if(!GameManager._instance.lvl_begin.gameObject.activeSelf && !timeflag)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }

        // The time text must parse as an integer on every frame, or int.Parse throws.
        if (int.Parse(GameManager._instance.gettime.text) == 0 && !defflag)
        {
            defflag = true;
            // Invoke finds the method by its name string, so renaming GetDef or GetSuc breaks
            // these delayed calls without a compile error.
            Invoke("GetDef", 0.5f);
        }

        // sucflag stops the image and the success call from repeating on the frames the text stays
        // at 10.
        if (int.Parse(GameManager._instance.gettime.text) == 10 && !sucflag)
        {
            Fblood.gameObject.SetActive(true);
            sucflag = true;
            Invoke("GetSuc", 1f);
        }
    }

    public void GetBtn()
    {
        drug = transform.Find("Drug").GetComponent<Button>();
        flower = transform.Find("Flower").GetComponent<Button>();
        Fblood = transform.Find("RBlood/FBlood").GetComponent<Image>();
    }

    public void GetMethod()
    {
        drug.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        flower.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });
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
