/*
 * Runs a four-option choice. Start finds buttons A to D under Select and attaches click handlers.
 * D reports success and A to C report failure, each through the shared GameManager instance. No
 * flag is checked, so every click reports, even after an earlier result. GetBtn must run before
 * GetMethod, which uses the fields it fills.
 */
using UnityEngine;
using UnityEngine.UI;

/********摇晃手机获取F********
 * 
 * 3/25日更新, 拆解按钮，添加func
 */
public class Game49 : MonoBehaviour
{
    private float strength = 2;

    private Button abtn, bbtn, cbtn, dbtn;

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
    }

    public void GetMethod()
    {
        abtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        bbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        cbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        dbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            // D is the only button that reports success.
            GetSuc();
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
