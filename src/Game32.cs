/*
 * Runs a block-then-strike duel against Zhilang on a 9-second countdown. At a random remaining
 * time the enemy shows its wind-up image, and pressing Block while it is visible swaps the Block
 * button for Attack. Pressing Attack then shows the enemy defeated and reports success. Blocking
 * at the wrong moment, or the time dropping two below the wind-up value, shows an enemy attack and
 * reports a loss.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Game32 : MonoBehaviour
{
    private Image xian_normal;
    private Image xian_prepareatk;
    private Image xian_atk1;
    private Image xian_atk2;
    private Image player_block;
    private Image xian_gg;
    private Image blood_alive;
    private Image blood_die;
    private Button blockbtn;
    private Button atkbtn;
    private System.Random rd = new System.Random();
    /// <summary>
    /// The remaining-time value at which the enemy winds up. Next(3, 7) excludes 7, so it is 3 to
    /// 6.
    /// </summary>
    private int atktime;
    private bool sucflag;
    private bool defflag;
    private bool timeflag;
    /// <summary>
    /// Keeps the wind-up from being triggered again on later frames that show the same time.
    /// </summary>
    private bool isatk;
    // Start is called before the first frame update
    void Start()
    {
        GetBtn();
        GetMethod();
        atktime = rd.Next(3, 7);
    }

    // Update is called once per frame
    void Update()
    {
        if (!GameManager._instance.lvl_begin.gameObject.activeSelf && !timeflag)
        {
            timeflag = true;
            GameManager._instance.GetTime(9);
        }
        if (int.Parse(GameManager._instance.gettime.text) == atktime && !isatk)
        {
            isatk = true;
            xian_normal.gameObject.SetActive(false);
            xian_prepareatk.gameObject.SetActive(true);
        }
        // For example, with atktime 5 the wind-up appears at 5 and the attack at 3. Blocking does
        // not stop this branch; only defflag being set does.
        if(int.Parse(GameManager._instance.gettime.text) == atktime - 2 && !defflag)
        {
            defflag = true;
            xian_prepareatk.gameObject.SetActive(false);
            player_block.gameObject.SetActive(false);
            xian_atk2.gameObject.SetActive(true);
            Invoke("GetDef", 0.5f);
        }
        // Fallback for reaching 0 without the attack branch having set defflag. It shows the same
        // attack and schedules the same loss.
        if (int.Parse(GameManager._instance.gettime.text) == 0 && !defflag)
        {
            defflag = true;
            xian_prepareatk.gameObject.SetActive(false);
            player_block.gameObject.SetActive(false);
            xian_atk2.gameObject.SetActive(true);
            Invoke("GetDef", 0.5f);
        }
    }
    public void GetBtn()
    {
        xian_normal = transform.Find("Zhilang/NorMal").GetComponent<Image>();
        xian_prepareatk = transform.Find("Zhilang/PrepareATK").GetComponent<Image>();
        xian_atk1 = transform.Find("Zhilang/ATK1").GetComponent<Image>();
        xian_atk2 = transform.Find("Zhilang/ATK2").GetComponent<Image>();
        player_block = transform.Find("Zhilang/PlayerBlock").GetComponent<Image>();
        xian_gg = transform.Find("Zhilang/GG").GetComponent<Image>();
        blood_alive = transform.Find("Blood/Alive").GetComponent<Image>();
        blood_die = transform.Find("Blood/Die").GetComponent<Image>();
        blockbtn = transform.Find("Btn/BlockBtn").GetComponent<Button>();
        atkbtn = transform.Find("Btn/ATKBtn").GetComponent<Button>();
    }
    public void GetMethod()
    {   
        blockbtn.onClick.AddListener(() =>
        {
            ZhilangBlockMethod();
        });
        atkbtn.onClick.AddListener(() =>
        {
            ZhilangATKMethod();
        });

    }
    public void ZhilangBlockMethod()
    {
        if (xian_prepareatk.gameObject.activeSelf)
        {
            // A successful block, in which the Attack button replaces Block and the guard image
            // replaces the wind-up.
            blockbtn.gameObject.SetActive(false);
            atkbtn.gameObject.SetActive(true);
            xian_prepareatk.gameObject.SetActive(false);
            player_block.gameObject.SetActive(true);
        }
        else if (!defflag)
        {
            // Blocking at any other time triggers the enemy's first attack and a loss after one
            // second; defflag keeps it the only loss.
            defflag = true;
            xian_prepareatk.gameObject.SetActive(false);
            xian_normal.gameObject.SetActive(false);
            xian_atk1.gameObject.SetActive(true);
            Invoke("GetDef", 1f);
        }
    }
    public void ZhilangATKMethod()
    {
        // Swaps the health and enemy images to their defeated state, and success follows half a
        // second later.
        blood_alive.gameObject.SetActive(false);
        blood_die.gameObject.SetActive(true);
        player_block.gameObject.SetActive(false);
        xian_gg.gameObject.SetActive(true);
        Invoke("GetSuc", 0.5f);
    }
    public void GetSuc()
    {
        // Cancels every Invoke still pending on this component, such as a scheduled GetDef, before
        // reporting success.
        CancelInvoke();
        GameManager._instance.GetSuc();
    }
    public void GetDef()
    {
        GameManager._instance.GetDef();
    }
}
