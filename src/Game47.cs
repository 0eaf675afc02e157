/*
 * Runs three questions in a row, each a panel holding buttons A, B and C. A correct answer on the
 * first panel hides it and shows the second, and a correct answer on the second shows the third.
 * Only the third panel's correct answer reports success, and every wrong button on any panel
 * reports failure. The scene must start with only Select1 active for this order to hold.
 */
using UnityEngine;
using UnityEngine.UI;

/********小女孩/小男孩********
 * 
 * 3/26日更新，正文多按钮, 正误判断func
 * trigger_pic无需配置
 */
public class Game47 : MonoBehaviour
{
    private Image select1,select2,select3;
    private Button abtn, bbtn ,cbtn ,dbtn ,ebtn ,fbtn ,gbtn ,hbtn ,ibtn;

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
        // The panels are kept as Image fields because Select1Suc and Select2Suc switch between
        // them.
        select1 = transform.Find("Select1").GetComponent<Image>();
        select2 = transform.Find("Select2").GetComponent<Image>();
        select3 = transform.Find("Select3").GetComponent<Image>();
        // Buttons are named by panel: abtn–cbtn belong to Select1, dbtn–fbtn to Select2, and
        // gbtn–ibtn to Select3.
        abtn = transform.Find("Select1/A").GetComponent<Button>();
        bbtn = transform.Find("Select1/B").GetComponent<Button>();
        cbtn = transform.Find("Select1/C").GetComponent<Button>();
        dbtn = transform.Find("Select2/A").GetComponent<Button>();
        ebtn = transform.Find("Select2/B").GetComponent<Button>();
        fbtn = transform.Find("Select2/C").GetComponent<Button>();
        gbtn = transform.Find("Select3/A").GetComponent<Button>();
        hbtn = transform.Find("Select3/B").GetComponent<Button>();
        ibtn = transform.Find("Select3/C").GetComponent<Button>();
    }

    public void GetMethod()
    {
        // Correct answers: Select1/A advances, Select2/B advances, Select3/B succeeds.
        abtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            Select1Suc();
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
            GetDef();
        });

        ebtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            Select2Suc();
        });

        fbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        gbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        hbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetSuc();
        });

        ibtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });
    }

    public void Select1Suc()
    {
        // Hiding the panel also hides its child buttons, so they cannot be clicked again.
        select1.gameObject.SetActive(false);
        select2.gameObject.SetActive(true);
    }

    public void Select2Suc()
    {
        select2.gameObject.SetActive(false);
        select3.gameObject.SetActive(true);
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
