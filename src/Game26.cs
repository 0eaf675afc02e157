using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Riddle level: tapping Title2 is the only correct answer, and running out the 21-second timer
/// loses.
/// </summary>
public class Game26 : MonoBehaviour
{
    Button people_riddles;
    bool defflag, timeflag;

    void Start()
    {
        GetBtn();
        GetMethod();
    }
    
    void Update()
    {
        if (!GameManager._instance.lvl_begin.gameObject.activeSelf && !timeflag)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }

        // defflag makes sure the loss is reported once; a correct tap sets it too, so the timer
        // reaching 0 in the 1-second success delay reports no loss.
        if (int.Parse(GameManager._instance.gettime.text) == 0 && !defflag)
        {
            defflag = true;
            Invoke("GetDef", 0.5f);
        }
    }

    public void GetBtn()
    {
        people_riddles = transform.Find("BG/Title2").GetComponent<Button>();
    }
    
    public void GetMethod()
    {
        people_riddles.GetComponent<Button>().onClick.AddListener(() =>
        {
            GooutPeople();
        });
    }

    /// <summary>
    /// The button hides first, so it cannot be tapped twice during the one-second delay.
    /// </summary>
    public void GooutPeople()
    {
        people_riddles.gameObject.SetActive(false);
        defflag = true;
        Invoke("GetSuc", 1f);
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
