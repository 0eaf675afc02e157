/*
 * Presents a four-way choice under Select in which only D reports success to GameManager, and A, B
 * and C each report a loss when clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Game33 : MonoBehaviour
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
        // Order matters here, because the listeners are attached to the references GetBtn caches.
        GetBtn();
        GetMethod();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// The four buttons are found by child name, and a missing child makes GetComponent on null
    /// throw.
    /// </summary>
    public void GetBtn()
    {
        abtn = transform.Find("Select/A").GetComponent<Button>();
        bbtn = transform.Find("Select/B").GetComponent<Button>();
        cbtn = transform.Find("Select/C").GetComponent<Button>();
        dbtn = transform.Find("Select/D").GetComponent<Button>();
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
            GetDef();
        });

        //监听是否选择按钮是否点击
        dbtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            // This is the single winning answer, and nothing stops a second click from reporting
            // again.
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
