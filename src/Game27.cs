/*
 * A find-the-bugs level. Tapping each of the four bug buttons marks it with a flag and counts it
 * once. A tap on the background instead costs one of three lives, shown as On/Off image pairs.
 * Update watches both sides every frame: four counted bugs report success at once, and all three
 * On images inactive report a loss after one second.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game27 : MonoBehaviour
{
    /// <summary>
    /// sucflag and defflag make Update report each outcome only once. isbugN records that bug N has
    /// already been counted.
    /// </summary>
    bool sucflag, defflag, timeflag, isbug1, isbug2, isbug3, isbug4;
    /// <summary>
    /// Count of distinct bugs found, from 0 to 4; the isbugN flags keep a repeat tap from counting
    /// twice, so the bugcount &lt; 5 check never blocks.
    /// </summary>
    int bugcount;
    /// <summary>
    /// BGbtn is the FindBG object itself, and the four bug buttons are its children.
    /// </summary>
    Button BGbtn, bug1, bug2, bug3, bug4;
    /// <summary>
    /// A life counts as remaining while its On image is active. The Off image is what is shown once
    /// it is lost.
    /// </summary>
    Image blood1on, blood1off, blood2on, blood2off, blood3on, blood3off;
    Image flag1, flag2, flag3, flag4;

    void Start()
    {
        // GetBtn must run first, because GetMethod adds listeners to the buttons it finds.
        GetBtn();
        GetMethod();
    }
    
    void Update()
    {
        // Success fires on the same frame the fourth distinct bug is counted, with no delay.
        if (bugcount == 4 && !sucflag)
        {
            sucflag = true;
            GetSuc();
        }
        // Loss is read from the scene rather than from a counter: all three On images must be
        // inactive.
        if (!blood1on.gameObject.activeSelf && !blood2on.gameObject.activeSelf && !blood3on.gameObject.activeSelf && !defflag)
        {
            defflag = true;
            Invoke("GetDef", 1f);
        }
    }

    /// <summary>
    /// transform.Find returns null for a path that does not exist, so a renamed child makes the
    /// GetComponent call that follows it throw.
    /// </summary>
    public void GetBtn()
    {
        BGbtn = transform.Find("FindBG").GetComponent<Button>();
        bug1 = transform.Find("FindBG/BUG1").GetComponent<Button>();
        bug2 = transform.Find("FindBG/BUG2").GetComponent<Button>();
        bug3 = transform.Find("FindBG/BUG3").GetComponent<Button>();
        bug4 = transform.Find("FindBG/BUG4").GetComponent<Button>();
        blood1on = transform.Find("BloodBG/Blood1/Blood1On").GetComponent<Image>();
        blood1off = transform.Find("BloodBG/Blood1/Blood1Off").GetComponent<Image>();
        blood2on = transform.Find("BloodBG/Blood2/Blood2On").GetComponent<Image>();
        blood2off  = transform.Find("BloodBG/Blood2/Blood2Off").GetComponent<Image>();
        blood3on = transform.Find("BloodBG/Blood3/Blood3On").GetComponent<Image>();
        blood3off = transform.Find("BloodBG/Blood3/Blood3Off").GetComponent<Image>();
        flag1 = transform.Find("FindBG/BUG1/Flag1").GetComponent<Image>();
        flag2 = transform.Find("FindBG/BUG2/Flag2").GetComponent<Image>();
        flag3 = transform.Find("FindBG/BUG3/Flag3").GetComponent<Image>();
        flag4 = transform.Find("FindBG/BUG4/Flag4").GetComponent<Image>();
    }
    
    public void GetMethod()
    {
        BGbtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            BGbtnMethod();
        });
        bug1.GetComponent<Button>().onClick.AddListener(() =>
        {
            FindBug1();
        });
        bug2.GetComponent<Button>().onClick.AddListener(() =>
        {
            FindBug2();
        });
        bug3.GetComponent<Button>().onClick.AddListener(() =>
        {
            FindBug3();
        });
        bug4.GetComponent<Button>().onClick.AddListener(() =>
        {
            FindBug4();
        });
    }

    public void BGbtnMethod()
    {
        // Each miss turns off the first still-lit life in the order 1, 2, 3 and plays the wrong
        // sound. Example: with lives 1 and 2 already off, a tap turns off life 3, and on the next
        // frame Update schedules the loss. Once all three lives are off, a tap does nothing.
        if (blood1on.gameObject.activeSelf)
        {
            GameManager._instance.PlayWrgMusic();
            blood1on.gameObject.SetActive(false);
            blood1off.gameObject.SetActive(true);
        }
        else if (blood2on.gameObject.activeSelf)
        {
            GameManager._instance.PlayWrgMusic();
            blood2on.gameObject.SetActive(false);
            blood2off.gameObject.SetActive(true);
        }
        else if (blood3on.gameObject.activeSelf)
        {
            GameManager._instance.PlayWrgMusic();
            blood3on.gameObject.SetActive(false);
            blood3off.gameObject.SetActive(true);
        }
    }

    public void FindBug1()
    {
        // Because of the isbug1 check, a second tap on bug 1 gives no flag, no sound and no count.
        if (bugcount < 5 && !isbug1)
        {
            isbug1 = true;
            flag1.gameObject.SetActive(true);
            GameManager._instance.PlayRightMusic();
            bugcount++;
        }
    }

    /// <summary>
    /// FindBug2 to FindBug4 repeat FindBug1, each with its own isbug field and flag image.
    /// </summary>
    public void FindBug2()
    {
        if (bugcount < 5 && !isbug2)
        {
            isbug2 = true;
            flag2.gameObject.SetActive(true);
            GameManager._instance.PlayRightMusic();
            bugcount++;
        }
    }

    public void FindBug3()
    {
        if (bugcount < 5 && !isbug3)
        {
            isbug3 = true;
            flag3.gameObject.SetActive(true);
            GameManager._instance.PlayRightMusic();
            bugcount++;
        }
    }

    public void FindBug4()
    {
        if (bugcount < 5 && !isbug4)
        {
            isbug4 = true;
            flag4.gameObject.SetActive(true);
            GameManager._instance.PlayRightMusic();
            bugcount++;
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
