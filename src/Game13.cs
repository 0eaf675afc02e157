/*
 * Runs a choice among twelve picture buttons and a confirm button. Clicking kaqituolitai sets
 * iska, clicking any of the other eleven clears it, and confirming reports success or defeat
 * through GameManager depending on that flag. Every picture click overwrites the flag, so only the
 * most recent one counts. GetBtn must fill the fields before GetMethod attaches listeners to them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class Game13 : MonoBehaviour
{
    Button gutai, zhongzitai, kaqituolitai, qitai, yetai, yejingtai, bose, denglizitai, feiminingjutai, chaodaotai,
              chaoliutai, chaolizitai;
    Button confirmBtn;
    /// <summary>
    /// Starts false, so confirming before any picture is clicked reports defeat.
    /// </summary>
    private bool iska;
    private void Start()
    {
        GetBtn();
        GetMethod();
    }



    private void Update()
    {

    }



    #region 获取UI组件方法
    public void GetBtn()
    {
        gutai = transform.Find("Photos/gutai").GetComponent<Button>();
        zhongzitai = transform.Find("Photos/zhongzitai").GetComponent<Button>();
        kaqituolitai = transform.Find("Photos/kaqituolitai").GetComponent<Button>();
        qitai = transform.Find("Photos/qitai").GetComponent<Button>();
        yetai = transform.Find("Photos/yetai").GetComponent<Button>();
        yejingtai = transform.Find("Photos/yejingtai").GetComponent<Button>();
        bose = transform.Find("Photos/bose").GetComponent<Button>();
        denglizitai = transform.Find("Photos/denglizitai").GetComponent<Button>();
        feiminingjutai = transform.Find("Photos/feiminingjutai").GetComponent<Button>();
        chaodaotai = transform.Find("Photos/chaodaotai").GetComponent<Button>();
        chaoliutai = transform.Find("Photos/chaoliutai").GetComponent<Button>();
        chaolizitai = transform.Find("Photos/chaolizitai").GetComponent<Button>();
        confirmBtn = transform.Find("ConfirmBtn").GetComponent<Button>();

    }
    #endregion

    #region 按钮方法
    public void GetMethod()
    {
        gutai.GetComponent<Button>().onClick.AddListener(() =>
                {
                    NoKaMethod();
                });

        zhongzitai.GetComponent<Button>().onClick.AddListener(() =>
              {
                  NoKaMethod();
              });
        // The single button routed to KaMethod; every other picture calls NoKaMethod.
        kaqituolitai.GetComponent<Button>().onClick.AddListener(() =>
                   {
                       KaMethod();
                   });
        qitai.GetComponent<Button>().onClick.AddListener(() =>
                {
                    NoKaMethod();
                });
        yetai.GetComponent<Button>().onClick.AddListener(() =>
               {

                   NoKaMethod();
               });
        yejingtai.GetComponent<Button>().onClick.AddListener(() =>
               {

                   NoKaMethod();
               });
        bose.GetComponent<Button>().onClick.AddListener(() =>
               {

                   NoKaMethod();
               });
        denglizitai.GetComponent<Button>().onClick.AddListener(() =>
               {

                   NoKaMethod();
               });
        feiminingjutai.GetComponent<Button>().onClick.AddListener(() =>
               {

                   NoKaMethod();
               });
        chaodaotai.GetComponent<Button>().onClick.AddListener(() =>
               {

                   NoKaMethod();
               });
        chaoliutai.GetComponent<Button>().onClick.AddListener(() =>
               {

                   NoKaMethod();
               });
        chaolizitai.GetComponent<Button>().onClick.AddListener(() =>
               {

                   NoKaMethod();
               });
        confirmBtn.GetComponent<Button>().onClick.AddListener(() =>
               {
                   ConfirmBtnMethod();
               });


    }
    public void KaMethod()
    {
        iska = true;
    }

    public void NoKaMethod()
    {
        iska = false;
    }
    /// <summary>
    /// Reads the flag at the moment of the click: kaqituolitai, then qitai, then confirm gives
    /// defeat, while qitai, then kaqituolitai, then confirm gives success. Each further confirm
    /// click calls GameManager again.
    /// </summary>
    public void ConfirmBtnMethod()
    {
        if (iska == true)
        {
            GetSuc();
        }
        else
        {
            GetDef();
        }
    }
    #endregion

    #region 成功判定相关
    /// <summary>
    /// Both results are reported at once, without the Invoke delay the other levels use.
    /// </summary>
    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }
    public void GetDef()
    {
        GameManager._instance.GetDef();
    }
    #endregion

}
