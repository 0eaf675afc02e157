/*
 * Runs a level-up round. The 5 and 10 buttons add to the number shown in People/Lv, and Update
 * clamps that number to 71 every frame. The Normal button then stages the fight: at exactly 71 the
 * people win and success follows after one second; otherwise the wolf wins and failure follows.
 */
using UnityEngine;
using UnityEngine.UI;
public class Game40 : MonoBehaviour
{
    Button pandw_normal, lv5, lv10;
    Image pandw_wolfwin, pandw_peoplewin;
    Text Lv;
    bool sucflag, defflag;
    private void Start()
    {
        GetBtn();
        GetMethod();
    }
    /// <summary>
    /// The clamp runs once per frame, so a value above 71 is rewritten on the next frame. For
    /// example, 66 + 10 = 76 becomes "71".
    /// </summary>
    private void Update()
    {
        if(int.Parse(Lv.text)>71)
        {
            Lv.text = "71";
        }
    }
    public void GetBtn()
    {
        pandw_normal = transform.Find("PeopleAndWolf/Normal").GetComponent<Button>();
        lv5= transform.Find("Btn/5").GetComponent<Button>();
        lv10 = transform.Find("Btn/10").GetComponent<Button>();
        pandw_wolfwin = transform.Find("PeopleAndWolf/WolfWin").GetComponent<Image>();
        pandw_peoplewin = transform.Find("PeopleAndWolf/PeopleWin").GetComponent<Image>();
        Lv = transform.Find("People/Lv").GetComponent<Text>();
    }
    public void GetMethod()
    {
        pandw_normal.GetComponent<Button>().onClick.AddListener(() =>
        {
            PandWNormalMethod();
        });
        lv5.GetComponent<Button>().onClick.AddListener(() =>
        {
            Lv5Method();
        });
        lv10.GetComponent<Button>().onClick.AddListener(() =>
        {
            Lv10Method();
        });
    }
    /// <summary>
    /// Hiding pandw_normal removes this button after the first tap, so only one outcome is
    /// scheduled through Invoke by method name.
    /// </summary>
    public void PandWNormalMethod()
    {
        if(int.Parse(Lv.text)==71)
        {
            pandw_normal.gameObject.SetActive(false);
            pandw_peoplewin.gameObject.SetActive(true);
            Invoke("GetSuc", 1);
        }
        else
        {
            pandw_normal.gameObject.SetActive(false);
            pandw_wolfwin.gameObject.SetActive(true);
            Invoke("GetDef", 1);
        }
    }
    /// <summary>
    /// Parses the displayed text, adds 5 and writes it back. The text is the only store of the
    /// level, so it must always hold an integer.
    /// </summary>
    public void Lv5Method()
    {
        int i= int.Parse(Lv.text)+5;
        Lv.text = i.ToString();
    }
    public void Lv10Method()
    {
        int i = int.Parse(Lv.text) + 10;
        Lv.text= i.ToString();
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
