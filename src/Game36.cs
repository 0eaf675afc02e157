/*
 * Runs a find-the-bugs round with five hidden bug buttons and three lives. Start caches the
 * buttons and images by hierarchy path, then wires the click handlers. Tapping a bug shows its
 * flag and adds one to bugcount. Tapping the FindBG background costs one life. Update polls every
 * frame and reports success once, when all five bugs are found, or failure once, when no life
 * image is still active.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game36 : MonoBehaviour
{
    Button BGbtn, bug1, bug2, bug3, bug4, bug5;
    //有血量状态,无血量状态
    Image blood1on, blood1off, blood2on, blood2off, blood3on, blood3off, flag1, flag2, flag3, flag4, flag5;
    /// <summary>
    /// Number of distinct bugs found, 0 to 5; each FindBug method adds one at most once, guarded by
    /// its own isbugN flag.
    /// </summary>
    int bugcount;
    /// <summary>
    /// sucflag and defflag make Update's success and failure reports fire at most once each, even
    /// though their conditions stay true on every later frame.
    /// </summary>
    bool isbug1, isbug2, isbug3, isbug4, isbug5, sucflag, defflag,timeflag;

    private void Start()
    {
        GetBtn();
        GetMethod();
    }
    private void Update()
    {
        // Success is tested before failure, so in the same frame both checks run independently and
        // neither blocks the other.
        if(bugcount==5&&!sucflag)
        {
            sucflag = true;
            GetSuc();
        }    
       // A life counts as lost when its "on" image is inactive. After the third miss in
       // BGbtnMethod all three are off and the next frame reports failure.
       if (!blood1on.gameObject.activeSelf&& !blood2on.gameObject.activeSelf && !blood3on.gameObject.activeSelf&&!defflag)
        {
            defflag = true;
            GetDef();
        }
            
    }
    /// <summary>
    /// Each path must match the scene hierarchy. If Find returns null, the chained GetComponent
    /// throws and the later lookups in this method are skipped.
    /// </summary>
    public void GetBtn()
    {
        BGbtn = transform.Find("FindBG").GetComponent<Button>();
        bug1 = transform.Find("FindBG/BUG1").GetComponent<Button>();
        bug2 = transform.Find("FindBG/BUG2").GetComponent<Button>();
        bug3 = transform.Find("FindBG/BUG3").GetComponent<Button>();
        bug4 = transform.Find("FindBG/BUG4").GetComponent<Button>();
        bug5 = transform.Find("FindBG/BUG5").GetComponent<Button>();
        blood1on = transform.Find("BloodBG/Blood1/Blood1On").GetComponent<Image>();
        blood1off = transform.Find("BloodBG/Blood1/Blood1Off").GetComponent<Image>();
        blood2on = transform.Find("BloodBG/Blood2/Blood2On").GetComponent<Image>();
        blood2off = transform.Find("BloodBG/Blood2/Blood2Off").GetComponent<Image>();
        blood3on = transform.Find("BloodBG/Blood3/Blood3On").GetComponent<Image>();
        blood3off = transform.Find("BloodBG/Blood3/Blood3Off").GetComponent<Image>();
        flag1 = transform.Find("Dragon1/Flag1").GetComponent<Image>();
        flag2 = transform.Find("Dragon2/Flag2").GetComponent<Image>();
        flag3 = transform.Find("Dragon3/Flag3").GetComponent<Image>();
        flag4 = transform.Find("Dragon4/Flag4").GetComponent<Image>();
        flag5 = transform.Find("Dragon5/Flag5").GetComponent<Image>();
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
        bug5.GetComponent<Button>().onClick.AddListener(() => 
        {
            FindBug5();
        });
    }
    
    /// <summary>
    /// Spends lives strictly in order 1, 2, 3, swapping the first active "on" image for its "off"
    /// image and playing the wrong-answer sound. For example, after two misses only blood3on is
    /// lit, and a third miss turns it off. With no life left, a tap does nothing and plays no
    /// sound.
    /// </summary>
    public  void BGbtnMethod()
    {
        if(blood1on.gameObject.activeSelf)
        {
            GameManager._instance.PlayWrgMusic();
            blood1on.gameObject.SetActive(false);
            blood1off.gameObject.SetActive(true);
            return;
        }

     else   if (blood2on.gameObject.activeSelf)
        {
            GameManager._instance.PlayWrgMusic();
            blood2on.gameObject.SetActive(false);
            blood2off.gameObject.SetActive(true);
            return;
        }
        else if (blood3on.gameObject.activeSelf)
        {
            GameManager._instance.PlayWrgMusic();
            blood3on.gameObject.SetActive(false);
            blood3off.gameObject.SetActive(true);
            return;
        }
    }
    public void FindBug1()
    {
        // bugcount never passes 5, so bugcount<6 always holds and only the per-bug flag stops a
        // repeat tap from counting twice.
        if(bugcount<6&&!isbug1)
        {
            isbug1 = true;
            flag1.gameObject.SetActive(true);
            GameManager._instance.PlayRightMusic();
            bugcount++;
        }
    }
    /// <summary>
    /// Follows the same pattern as FindBug1: the first tap shows flag2, plays the right-answer
    /// sound and counts once, and repeat taps are ignored through isbug2.
    /// </summary>
    public void FindBug2()
    {
        if (bugcount < 6 && !isbug2)
        {
            isbug2 = true;
            flag2.gameObject.SetActive(true);
            GameManager._instance.PlayRightMusic();
            bugcount++;
        }
    }
    public void FindBug3()
    {
        if (bugcount < 6 && !isbug3)
        {
            isbug3 = true;
            flag3.gameObject.SetActive(true);
            GameManager._instance.PlayRightMusic();
            bugcount++;
        }
    }
    public void FindBug4()
    {
        if (bugcount < 6 && !isbug4)
        {
            isbug4 = true;
            flag4.gameObject.SetActive(true);
            GameManager._instance.PlayRightMusic();
            bugcount++;
        }
    }
    public void FindBug5()
    {
        if (bugcount < 6 && !isbug5)
        {
            isbug5 = true;
            flag5.gameObject.SetActive(true);
            GameManager._instance.PlayRightMusic();
            bugcount++;
        }
    }

    /// <summary>
    /// Called from Update once all five bugs are found, guarded by sucflag.
    /// </summary>
    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }
    public void GetDef()
    {
        GameManager._instance.GetDef();
    }
}
