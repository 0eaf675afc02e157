/*
 * Presents a four-way choice in which clicking the 1999 button reports success to GameManager,
 * while 1997, 1998 and qianxi each report a loss.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Game30 : MonoBehaviour
{
    private Button abtn;
    private Button bbtn;
    private Button cbtn;
    private Button dbtn;
    private bool sucflag;
    private bool defflag;
    // Start is called before the first frame update
    void Start()
    {
        GetBtn();
        // GetBtn must run before GetMethod, which attaches listeners to the buttons GetBtn caches.
        GetMethod();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Children are looked up by name under Select, so renaming one in the scene makes Find return
    /// null and GetComponent throw.
    /// </summary>
    public void GetBtn()
    {
        abtn = transform.Find("Select/1997").GetComponent<Button>();
        bbtn = transform.Find("Select/1998").GetComponent<Button>();
        cbtn = transform.Find("Select/1999").GetComponent<Button>();
        dbtn = transform.Find("Select/qianxi").GetComponent<Button>();
    }
    public void GetMethod()
    {
        //监听是否选择按钮是否点击
        abtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetDef();
        });
      
        //监听是否选择按钮是否点击
        bbtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetDef();
        });
       
        //监听是否选择按钮是否点击
        cbtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            // This is the only correct answer. Each click calls GameManager directly, so a repeat
            // click reports again.
            GetSuc();
        });

        //监听是否选择按钮是否点击
        dbtn.GetComponent<Button>().onClick.AddListener(() =>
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
