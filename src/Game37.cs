/*
 * Runs a pick-the-photo round. Each of the nine photo buttons overwrites isgandi: only
 * people_weiduoliya sets it true, and every other photo clears it. The confirm button then reports
 * success or failure from whichever photo was tapped last.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game37 : MonoBehaviour
{
    Button people_gandi, people_qsh, people_btsz, people_ksl, people_bd, people_xad, people_sld, people_wdly, people_blkl, confirmBtn;
    /// <summary>
    /// Holds only the latest photo choice. It starts false, so confirming before tapping any photo
    /// reports failure.
    /// </summary>
    bool isgandi;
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
        people_gandi = transform.Find("Photos/people_gandi").GetComponent<Button>();
        people_qsh = transform.Find("Photos/people_qinshihuang").GetComponent<Button>();
        people_btsz = transform.Find("Photos/people_beitiaoshizong").GetComponent<Button>();
        people_ksl = transform.Find("Photos/people_kaiselin").GetComponent<Button>();
        people_bd = transform.Find("Photos/people_bide").GetComponent<Button>();
        people_xad = transform.Find("Photos/people_xiaoduo").GetComponent<Button>();
        people_sld = transform.Find("Photos/people_salading").GetComponent<Button>();
        people_wdly = transform.Find("Photos/people_weiduoliya").GetComponent<Button>();
        people_blkl = transform.Find("Photos/people_bolikeli").GetComponent<Button>();
        confirmBtn = transform.Find("ConfirmBtn").GetComponent<Button>();
    }
    /// <summary>
    /// Of the nine photo listeners, only people_weiduoliya routes to GandiMethod. For example,
    /// tapping people_weiduoliya and then people_bide leaves isgandi false.
    /// </summary>
    public void GetMethod()
    {
        people_gandi.GetComponent<Button>().onClick.AddListener(() =>
        {
            NoGandiMethod();
        });
        people_qsh.GetComponent<Button>().onClick.AddListener(() =>
        {
            NoGandiMethod();
        });
        people_btsz.GetComponent<Button>().onClick.AddListener(() =>
        {
            NoGandiMethod();
        });
        people_ksl.GetComponent<Button>().onClick.AddListener(() =>
        {
            NoGandiMethod();
        });
        people_bd.GetComponent<Button>().onClick.AddListener(() =>
        {
            NoGandiMethod();
        });
        people_xad.GetComponent<Button>().onClick.AddListener(() =>
        {
            NoGandiMethod();
        });
        people_sld.GetComponent<Button>().onClick.AddListener(() =>
        {
            NoGandiMethod();
        });
        people_wdly.GetComponent<Button>().onClick.AddListener(() =>
        {
            GandiMethod();
        });
        people_blkl.GetComponent<Button>().onClick.AddListener(() =>
        {
            NoGandiMethod();
        });
        confirmBtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            ConfirmBtnMethod();
        });
    }
    public void GandiMethod()
    {
        isgandi = true;
    }
    public void NoGandiMethod()
    {
        isgandi = false;
    }
    /// <summary>
    /// Reads isgandi at the moment of the tap. Each confirm reports again, because this method
    /// keeps no once-only flag.
    /// </summary>
    public void ConfirmBtnMethod()
    {
        if (isgandi)
        {
            GetSuc();
        }
        else
        {
            GetDef();
        }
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
