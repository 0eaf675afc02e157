/*
 * Runs a two-round dialogue on one panel. The first round offers A and B. B fails at once, and A
 * replaces the text and shows C, D and E for the second round. In the second round only E
 * succeeds. Each answer changes the text and copies one of the expression images' sprites onto the
 * panel, and the result goes to GameManager one second later. sucflag and defflag lock the
 * dialogue after any answer.
 */
using UnityEngine;
using UnityEngine.UI;

/********偶遇朱迪获取情绪(情/感)********
 * 
 * 3/26日更新, 改变对话形式，不是什么情绪就是什么情绪
 */
public class Game48 : MonoBehaviour
{
    private Button abtn, bbtn, cbtn, dbtn, ebtn;
    private Text bgtext;

    private Image bg;
    private Image bg_normal, bg_cry, bg_anger, bg_smile;

    private bool sucflag = false;
    private bool defflag = false;

    private void Start()
    {
        GetBtn();
        GetMethod();
    }

    private void Update()
    {

    }

    public void GetBtn()
    {
        abtn = transform.Find("Select/A").GetComponent<Button>();
        bbtn = transform.Find("Select/B").GetComponent<Button>();
        cbtn = transform.Find("Select/C").GetComponent<Button>();
        dbtn = transform.Find("Select/D").GetComponent<Button>();
        ebtn = transform.Find("Select/E").GetComponent<Button>();
        // The Normal, Anger, Cry and Smile children only supply sprites; the Select panel itself
        // displays them.
        bg = transform.Find("Select").GetComponent<Image>();
        bg_normal = transform.Find("Select/Normal").GetComponent<Image>();
        bg_anger = transform.Find("Select/Anger").GetComponent<Image>();
        bg_cry = transform.Find("Select/Cry").GetComponent<Image>();
        bg_smile = transform.Find("Select/Smile").GetComponent<Image>();
        bgtext = transform.Find("Select/Text").GetComponent<Text>();
    }

    public void GetMethod()
    {
        abtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            FirstQA();
        });

        bbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            FirstQB();
        });

        cbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            SecondQA();
        });

        dbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            SecondQB();
        });

        ebtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            SecondQC();
        });
    }

    public void FirstQA()
    {
        // Only defflag is checked because a success can only come from the second round, where A
        // is already hidden.
        if (defflag) return;
        bgtext.text = "他早上去了森林，再也没有回来过。";
        // C, D and E must start inactive in the scene, or the second round could be answered
        // first.
        abtn.gameObject.SetActive(false);
        bbtn.gameObject.SetActive(false);
        cbtn.gameObject.SetActive(true);
        dbtn.gameObject.SetActive(true);
        ebtn.gameObject.SetActive(true);
    }

    public void FirstQB()
    {
        // The first-round buttons stay active; defflag keeps more clicks during the delay from
        // reporting again or going on.
        if (defflag) return;
        defflag = true;
        bgtext.text = "你真是冷血的人。";
        bg.sprite = bg_anger.sprite;
        Invoke("GetDef", 1f);
    }

    public void SecondQA()
    {
        // Checking both flags keeps a second answer from changing the text or reporting a second
        // result during the one-second delay.
        if (sucflag || defflag) return;
        defflag = true;
        bgtext.text = "谢谢你好心人。";
        bg.sprite = bg_normal.sprite;
        // Invoke looks up GetDef by its name string, so renaming it breaks this call without a
        // compile error.
        Invoke("GetDef", 1f);
    }

    public void SecondQB()
    { 
        if (sucflag || defflag) return;
        defflag = true;
        bgtext.text = "哦我可怜的朱迪……";
        bg.sprite = bg_cry.sprite;
        Invoke("GetDef", 1f);
    }

    public void SecondQC()
    {
        if (sucflag || defflag) return;
        // sucflag is set at once, not when GetSuc runs, so the lock works during the delay.
        sucflag = true;
        bgtext.text = "为什么不呢，我可是村里最强的。";
        bg.sprite = bg_smile.sprite;
        Invoke("GetSuc", 1f);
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
