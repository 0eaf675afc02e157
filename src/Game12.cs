/*
 * Presents one combat choice between five action buttons, and each click swaps the neutral
 * red-and-blue image for a result image. Dodge, JAtk and Block each show their result, raise the
 * GameOver overlay and report defeat after one second. ChangeAtk swaps the JAtk button for the
 * QAtk button, and only QAtk reports success. GetBtn fills the fields that GetMethod then attaches
 * listeners to, so Start calls them in that order.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class Game12 : MonoBehaviour
{
  Button dodgebtn,jatkbtn,blockbtn,qatkbtn,changatkbtn;
    Image randb_normal, randb_rdodbatk, randb_rjatkbdod, randb_rblkbatk, randb_rqatk,gameover;
    private void Start()
    {
        GetBtn();
        GetMethod();
    }


    
    private void Update()
    {
        
    }
    #region 获取UI相关组件
    public void GetBtn()
    {
        dodgebtn = transform.Find("ActionBtn/Dodge").GetComponent<Button>();
        jatkbtn = transform.Find("ActionBtn/JAtk").GetComponent<Button>();
        blockbtn = transform.Find("ActionBtn/Block").GetComponent<Button>();
        qatkbtn = transform.Find("ActionBtn/QAtk").GetComponent<Button>();
        changatkbtn = transform.Find("ActionBtn/ChangeAtk").GetComponent<Button>();
        randb_normal = transform.Find("RedAndBlue/Normal").GetComponent<Image>();
        randb_rdodbatk = transform.Find("RedAndBlue/RdodBatk").GetComponent<Image>();
        randb_rjatkbdod = transform.Find("RedAndBlue/RjatkBdod").GetComponent<Image>();
        randb_rblkbatk = transform.Find("RedAndBlue/RblkBatk").GetComponent<Image>();
        randb_rqatk = transform.Find("RedAndBlue/Rqatk").GetComponent<Image>();
        gameover = transform.Find("GameOver").GetComponent<Image>();




    }
    #endregion


    #region 按钮方法
    public void GetMethod()
    {
        dodgebtn.GetComponent<Button>().onClick.AddListener(() =>
                {
                    DodgeBtnMethod();
                });

        jatkbtn.GetComponent<Button>().onClick.AddListener(() =>
              {
                  JAtkBtnMethod();
              });
        blockbtn.GetComponent<Button>().onClick.AddListener(() =>
                   {
                       BlkBtnMethod();
                   });
        qatkbtn.GetComponent<Button>().onClick.AddListener(() =>
                {
                    QAtkBtnMethod();
                });
        changatkbtn.GetComponent<Button>().onClick.AddListener(() =>
               {
                   ChangeAtkBtnMethod();
               });


    }

    public void DodgeBtnMethod()
    {
        randb_normal.gameObject.SetActive(false);
        randb_rdodbatk.gameObject.SetActive(true);
        // The overlay is activated right after the call is scheduled, so it appears a second
        // before GameManager's defeat panel.
        Invoke("GetDef", 1f);
        gameover.gameObject.SetActive(true);
    }
    public void JAtkBtnMethod()
    {
        randb_normal.gameObject.SetActive(false);
        randb_rjatkbdod.gameObject.SetActive(true);
        Invoke("GetDef", 1f);
        gameover.gameObject.SetActive(true);
    }
    public void BlkBtnMethod()
    {
        randb_normal.gameObject.SetActive(false);
        randb_rblkbatk.gameObject.SetActive(true);
        Invoke("GetDef", 1f);
        gameover.gameObject.SetActive(true);
    }
    /// <summary>
    /// Reports no result itself; it only changes which attack button is visible, so winning takes a
    /// ChangeAtk click followed by QAtk.
    /// </summary>
    public void ChangeAtkBtnMethod()
    {
        jatkbtn.gameObject.SetActive(false);
        qatkbtn.gameObject.SetActive(true);
    }
    /// <summary>
    /// The only action that leads to success. Like the others, it hides the neutral image and shows
    /// the overlay, and GetSuc follows one second later, found by name through Invoke.
    /// </summary>
    public void QAtkBtnMethod()
    {
        randb_normal.gameObject.SetActive(false);
        randb_rqatk.gameObject.SetActive(true);
        Invoke("GetSuc", 1f);
        gameover.gameObject.SetActive(true);
    }
    #endregion




    #region 成功判定相关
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
