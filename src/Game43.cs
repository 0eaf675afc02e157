/*
 * Runs a seven-option choice: Start finds the buttons A to G under Select, then attaches click
 * handlers. Only C reports success; each other button reports failure, and both outcomes go
 * straight to the shared GameManager instance. GetBtn must run before GetMethod, since the
 * handlers attach to the fields it fills.
 */
using UnityEngine;
using UnityEngine.UI;

/********实验安定所/安定剂/安定药物成瘾解药*********
 * 
 * 3/26更新, 和上个类似、一个个剔除即可
 * 先按照正常的Started方法, 然后把正确选项放置类中即可
 * 右边按钮, 一个个A B C D
 */
public class Game43 : MonoBehaviour
{
    private Button abtn,bbtn,cbtn,dbtn,ebtn, fbtn, gbtn;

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
        // Each path must exist with a Button component, or this lookup throws and no handlers are
        // attached.
        abtn = transform.Find("Select/A").GetComponent<Button>();
        bbtn = transform.Find("Select/B").GetComponent<Button>();
        cbtn = transform.Find("Select/C").GetComponent<Button>();
        dbtn = transform.Find("Select/D").GetComponent<Button>();
        ebtn = transform.Find("Select/E").GetComponent<Button>();
        fbtn = transform.Find("Select/F").GetComponent<Button>();
        gbtn = transform.Find("Select/G").GetComponent<Button>();
    }

    public void GetMethod()
    {
        // There is no flag here, so every click reports again, even after an earlier result.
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
            GetSuc();
        });

        dbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        ebtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        fbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        gbtn.GetComponent<Button>().onClick.AddListener(delegate ()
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
