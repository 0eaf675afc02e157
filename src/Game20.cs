/*
 * A clock puzzle: clicking the visible clock button hides it and shows the next one, in the cycle
 * 6, 9, 12, 3 and back to 6. Leaving 12 swaps the first background from night to day, and leaving
 * 3 swaps it back. The drink button hides itself and, depending on which state is showing, reveals
 * a second background and reports success or defeat one second later. Start starts the shared
 * countdown once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game20 : MonoBehaviour
{
    private Button clock6;
    private Button clock9;
    private Button clock12;
    private Button clock3;
    private Button drink;

    private Image workbg1_night;
    private Image workbg2_night;
    private Image workbg1_day;
    private Image workbg2_day;

    private bool sucflag = false;
    private bool defflag = false;
    private bool timeflag = false;

    void Start()
    {
        GetBtn();
        GetMethod();
        GameManager._instance.GetTime(21);
    }

    void Update()
    {

    }

    public void GetBtn()
    {
        clock6 = transform.Find("WorkBG/Time6").GetComponent<Button>();
        clock9 = transform.Find("WorkBG/Time9").GetComponent<Button>();
        clock12 = transform.Find("WorkBG/Time12").GetComponent<Button>();
        clock3 = transform.Find("WorkBG/Time3").GetComponent<Button>();
        drink = transform.Find("WorkBG/Drink").GetComponent<Button>();
        workbg1_night = transform.Find("WorkBG/NightWorkBG").GetComponent<Image>();
        workbg2_night = transform.Find("WorkBG/NightWorkBG2").GetComponent<Image>();
        workbg1_day = transform.Find("WorkBG/DayWorkBG").GetComponent<Image>();
        workbg2_day = transform.Find("WorkBG/DayWorkBG2").GetComponent<Image>();
    }

    public void GetMethod()
    {
        clock6.GetComponent<Button>().onClick.AddListener(() => { clock6method(); });
        clock9.GetComponent<Button>().onClick.AddListener(() => { clock9method(); });
        clock12.GetComponent<Button>().onClick.AddListener(() => { clock12method(); });
        clock3.GetComponent<Button>().onClick.AddListener(() => { clock3method(); });
        drink.GetComponent<Button>().onClick.AddListener(() => { drinkmethod(); });
    }

    public void clock6method()
    {
        clock6.gameObject.SetActive(false);
        clock9.gameObject.SetActive(true);
    }
    public void clock9method()
    {
        clock9.gameObject.SetActive(false);
        clock12.gameObject.SetActive(true);
    }
    /// <summary>
    /// This is the only step that turns the day background on, and it also shows clock3, the
    /// pairing that drinkmethod checks for success.
    /// </summary>
    public void clock12method()
    {
        clock12.gameObject.SetActive(false);
        clock3.gameObject.SetActive(true);
        workbg1_night.gameObject.SetActive(false);
        workbg1_day.gameObject.SetActive(true);
    }
    public void clock3method()
    {
        clock3.gameObject.SetActive(false);
        clock6.gameObject.SetActive(true);
        workbg1_night.gameObject.SetActive(true);
        workbg1_day.gameObject.SetActive(false);
    }
    public void drinkmethod()
    {
        // The drink button hides on its first click, so only one choice counts.
        drink.gameObject.SetActive(false);
        // Example: clicking clock6, clock9 and clock12 in turn leaves clock3 and the day
        // background active, so drinking wins; if neither branch matches, only the button
        // disappears.
        if (clock3.gameObject.activeSelf == true && workbg1_day.gameObject.activeSelf == true)
        {
            workbg2_day.gameObject.SetActive(true);
            Invoke("GetSuc", 1);
        }
        else if (workbg1_night.gameObject.activeSelf == true)
        {
            workbg2_night.gameObject.SetActive(true);
            Invoke("GetDef", 1);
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
