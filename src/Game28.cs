/*
 * A single-choice level. There are twelve buttons under Softwares: only WangMusic reports success,
 * and the other eleven, including Wang and Music themselves, report a loss. The result goes to
 * GameManager on the tap itself, with no timer or delay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Game28 : MonoBehaviour
{
    bool sucflag, defflag, timeflag;
    /// <summary>
    /// wangmusic is a child of the Wang button. software10_music and software11_wang are the Music
    /// and Wang buttons themselves, and both are wrong answers.
    /// </summary>
    Button wangmusic, software1, software2, software3, software4, software5;
    Button software6, software7, software8, software9, software10_music, software11_wang;

    void Start()
    {
        // GetBtn must run before GetMethod, which adds listeners to the fields GetBtn fills.
        GetBtn();
        GetMethod();
    }

    void Update()
    {

    }
    
    public void GetBtn()
    {
        // transform.Find returns null for a missing path, so renaming any child under Softwares
        // makes the GetComponent call on that line throw.
        wangmusic = transform.Find("Softwares/Wang/WangMusic").GetComponent<Button>();
        software1 = transform.Find("Softwares/SW1").GetComponent<Button>();
        software2 = transform.Find("Softwares/SW2").GetComponent<Button>();
        software3 = transform.Find("Softwares/SW3").GetComponent<Button>();
        software4 = transform.Find("Softwares/SW4").GetComponent<Button>();
        software5 = transform.Find("Softwares/SW5").GetComponent<Button>();
        software6 = transform.Find("Softwares/SW6").GetComponent<Button>();
        software7 = transform.Find("Softwares/SW7").GetComponent<Button>();
        software8 = transform.Find("Softwares/SW8").GetComponent<Button>();
        software9 = transform.Find("Softwares/SW9").GetComponent<Button>();
        software10_music = transform.Find("Softwares/Music").GetComponent<Button>();
        software11_wang = transform.Find("Softwares/Wang").GetComponent<Button>();
    }

    public void GetMethod()
    {
        // Every SW button from 1 to 9, plus Music and Wang, routes to WrongSoftWare.
        software1.GetComponent<Button>().onClick.AddListener(() =>
        {
            WrongSoftWare();
        });
        software2.GetComponent<Button>().onClick.AddListener(() =>
        {
            WrongSoftWare();
        });
        software3.GetComponent<Button>().onClick.AddListener(() =>
        {
            WrongSoftWare();
        });
        software4.GetComponent<Button>().onClick.AddListener(() =>
        {
            WrongSoftWare();
        });
        software5.GetComponent<Button>().onClick.AddListener(() =>
        {
            WrongSoftWare();
        });
        software6.GetComponent<Button>().onClick.AddListener(() =>
        {
            WrongSoftWare();
        });
        software7.GetComponent<Button>().onClick.AddListener(() =>
        {
            WrongSoftWare();
        });
        software8.GetComponent<Button>().onClick.AddListener(() =>
        {
            WrongSoftWare();
        });
        software9.GetComponent<Button>().onClick.AddListener(() =>
        {
            WrongSoftWare();
        });
        software10_music.GetComponent<Button>().onClick.AddListener(() =>
        {
            WrongSoftWare();
        });
        software11_wang.GetComponent<Button>().onClick.AddListener(() =>
        {
            WrongSoftWare();
        });
        // This is the only listener that leads to success.
        wangmusic.GetComponent<Button>().onClick.AddListener(() =>
        {
            RightSoftWare();
        });
    }

    /// <summary>
    /// A wrong pick reports the loss at once. Nothing here plays a sound or waits.
    /// </summary>
    public void WrongSoftWare()
    {
        GetDef();
    }

    /// <summary>
    /// A right pick reports success at once through GetSuc.
    /// </summary>
    public void RightSoftWare()
    {
        GetSuc();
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
