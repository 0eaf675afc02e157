/*
 * A level with Mr Ye and ten enemies, each drawn as a pair of normal and attack images; clicking
 * StartBtn switches every pair to its attack image and hides StartBG. Separately, Update starts
 * the shared countdown once the intro object goes inactive, and schedules GetDef half a second
 * after the countdown text reads 0. GetBtn must fill all fields before GetMethod wires the button,
 * which is the order Start uses.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game24 : MonoBehaviour
{
    /// <summary>
    /// Mr Ye's two images; StartAtk hides the normal one and shows the attack one.
    /// </summary>
    private Image ye_normal;
    private Image ye_atk;

    /// <summary>
    /// Normal-pose images for enemies 1 to 10, each found under its own Enemy/EPeopleN node.
    /// </summary>
    private Image epeople1_normal;
    private Image epeople2_normal;
    private Image epeople3_normal;
    private Image epeople4_normal;
    private Image epeople5_normal;
    private Image epeople6_normal;
    private Image epeople7_normal;
    private Image epeople8_normal;
    private Image epeople9_normal;
    private Image epeople10_normal;

    /// <summary>
    /// Attack-pose images, matched to the normal ones by number; StartAtk turns all ten on.
    /// </summary>
    private Image epeople1_atk;
    private Image epeople2_atk;
    private Image epeople3_atk;
    private Image epeople4_atk;
    private Image epeople5_atk;
    private Image epeople6_atk;
    private Image epeople7_atk;
    private Image epeople8_atk;
    private Image epeople9_atk;
    private Image epeople10_atk;

    private Button startbtn;

    /// <summary>
    /// Covering image that StartAtk hides.
    /// </summary>
    private Image startbg;
    /// <summary>
    /// Both flags start false and are set only once, so the timer start and the defeat scheduling
    /// each happen a single time.
    /// </summary>
    private bool timeflag = false;
    private bool defflag = false;
    void Start()
    {
        GetBtn();
        GetMethod();
    }
    void Update()
    {
        if (GameManager._instance.lvl_begin.gameObject.activeSelf == false && timeflag == false)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }
        // The parse runs before the flag test, so it happens every frame; gettime.text must hold
        // an integer, or int.Parse throws FormatException.
        if (int.Parse(GameManager._instance.gettime.text) == 0 && defflag == false)
        {
            defflag = true;
            Invoke("GetDef", 0.5f);
        }
    }
    public void GetBtn()
    {
        ye_normal = transform.Find("MrYe/MrYeNormal").GetComponent<Image>();
        ye_atk = transform.Find("MrYe/MrYeAtk").GetComponent<Image>();

        // Paths follow Enemy/EPeopleN/EPeopleNNormal; a renamed or missing node makes Find return
        // null, and the chained GetComponent then throws.
        epeople1_normal = transform.Find("Enemy/EPeople1/EPeople1Normal").GetComponent<Image>();
        epeople2_normal = transform.Find("Enemy/EPeople2/EPeople2Normal").GetComponent<Image>();
        epeople3_normal = transform.Find("Enemy/EPeople3/EPeople3Normal").GetComponent<Image>();
        epeople4_normal = transform.Find("Enemy/EPeople4/EPeople4Normal").GetComponent<Image>();
        epeople5_normal = transform.Find("Enemy/EPeople5/EPeople5Normal").GetComponent<Image>();
        epeople6_normal = transform.Find("Enemy/EPeople6/EPeople6Normal").GetComponent<Image>();
        epeople7_normal = transform.Find("Enemy/EPeople7/EPeople7Normal").GetComponent<Image>();
        epeople8_normal = transform.Find("Enemy/EPeople8/EPeople8Normal").GetComponent<Image>();
        epeople9_normal = transform.Find("Enemy/EPeople9/EPeople9Normal").GetComponent<Image>();
        epeople10_normal = transform.Find("Enemy/EPeople10/EPeople10Normal").GetComponent<Image>();

        // The attack images sit beside the normal ones under the same EPeopleN parent, with the
        // ATK suffix.
        epeople1_atk = transform.Find("Enemy/EPeople1/EPeople1ATK").GetComponent<Image>();
        epeople2_atk = transform.Find("Enemy/EPeople2/EPeople2ATK").GetComponent<Image>();
        epeople3_atk = transform.Find("Enemy/EPeople3/EPeople3ATK").GetComponent<Image>();
        epeople4_atk = transform.Find("Enemy/EPeople4/EPeople4ATK").GetComponent<Image>();
        epeople5_atk = transform.Find("Enemy/EPeople5/EPeople5ATK").GetComponent<Image>();
        epeople6_atk = transform.Find("Enemy/EPeople6/EPeople6ATK").GetComponent<Image>();
        epeople7_atk = transform.Find("Enemy/EPeople7/EPeople7ATK").GetComponent<Image>();
        epeople8_atk = transform.Find("Enemy/EPeople8/EPeople8ATK").GetComponent<Image>();
        epeople9_atk = transform.Find("Enemy/EPeople9/EPeople9ATK").GetComponent<Image>();
        epeople10_atk = transform.Find("Enemy/EPeople10/EPeople10ATK").GetComponent<Image>();

        startbtn = transform.Find("StartBtn").GetComponent<Button>();
        startbg = transform.Find("StartBG").GetComponent<Image>();
    }
    public void GetMethod()
    {
        startbtn.GetComponent<Button>().onClick.AddListener(() => { StartAtk(); });
    }

    /// <summary>
    /// Only SetActive calls with fixed values are used, so a second click reapplies the same state;
    /// startbtn itself is left unchanged.
    /// </summary>
    public void StartAtk()
    {
        ye_normal.gameObject.SetActive(false);
        ye_atk.gameObject.SetActive(true);

        epeople1_normal.gameObject.SetActive(false);
        epeople2_normal.gameObject.SetActive(false);
        epeople3_normal.gameObject.SetActive(false);
        epeople4_normal.gameObject.SetActive(false);
        epeople5_normal.gameObject.SetActive(false);
        epeople6_normal.gameObject.SetActive(false);
        epeople7_normal.gameObject.SetActive(false);
        epeople8_normal.gameObject.SetActive(false);
        epeople9_normal.gameObject.SetActive(false);
        epeople10_normal.gameObject.SetActive(false);

        epeople1_atk.gameObject.SetActive(true);
        epeople2_atk.gameObject.SetActive(true);
        epeople3_atk.gameObject.SetActive(true);
        epeople4_atk.gameObject.SetActive(true);
        epeople5_atk.gameObject.SetActive(true);
        epeople6_atk.gameObject.SetActive(true);
        epeople7_atk.gameObject.SetActive(true);
        epeople8_atk.gameObject.SetActive(true);
        epeople9_atk.gameObject.SetActive(true);
        epeople10_atk.gameObject.SetActive(true);

        // StartBG and StartBtn are separate children of this object, so hiding StartBG does not
        // hide the button.
        startbg.gameObject.SetActive(false);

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
