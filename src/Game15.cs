/*
 * Clicking the arrow button shows the knapsack image and hides the arrow. Update starts the level
 * timer once the begin panel hides, and it reports failure once when the timer text reads zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game15 : MonoBehaviour
{
    private Button arrow;
    private Image knapsack;
    void Start()
    {
        GetBtn();
        GetMethod();
    }

    /// <summary>
    /// Update runs every frame, and each flag lets its branch run only once.
    /// </summary>
    private bool defflag;
    private bool timeflag;

    // Update is called once per frame
    void Update()
    {
        if (!GameManager._instance.lvl_begin.gameObject.activeSelf && !timeflag)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }

        // The timer label is parsed as a whole number on every frame, and a value of 0 triggers
        // GetDef.
        if (int.Parse(GameManager._instance.gettime.text) == 0 && !defflag)
        {
            GetDef();
            defflag = true;
        }
    }

    public void GetBtn()
    {
        arrow = transform.Find("Arrow").GetComponent<Button>();
        knapsack = transform.Find("Knapsack").GetComponent<Image>();
    }

    public void GetMethod()
    {
        // GetMethod needs GetBtn to run first, because it uses the cached arrow field.
        arrow.GetComponent<Button>().onClick.AddListener(() => { ArrowBtnMethod(); });
    }

    public void ArrowBtnMethod()
    {
        knapsack.gameObject.SetActive(true);
        arrow.gameObject.SetActive(false);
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
