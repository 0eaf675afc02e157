/*
 * Runs a battle puzzle: four pickup buttons each set a flag and show a message. Once all four
 * flags are set, Update swaps the player's stat images for the boosted ones and reveals the skill
 * button. The plain attack leads to defeat, while the skill shows the monster at zero and reports
 * success; each reports through GameManager one second after the click. GetBtn must run before
 * GetMethod, which attaches listeners to the buttons GetBtn found.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class Game11 : MonoBehaviour
{
    Button wind, ghost, moon, shadow;
    Button atkbtn;
    Button skillbtn_empty;
    Button skillbtn_flyy;
    Image people_hp0, people_hp100, people_hp9999;
    Image people_atk10, people_atk9999;
    Image monster_hp100, monster_hp9999, monster_hp0;
    Text words;

    /// <summary>
    /// Only the pickup handlers set these flags, and nothing clears them, so once the boost in
    /// Update is reached it stays on; clicking the same pickup twice changes nothing.
    /// </summary>
    bool iswind, isghost, ismoon, isshadow;


    private void Start()
    {
        GetBtn();
        GetMethod();
    }



    /// <summary>
    /// Checked every frame; after the fourth pickup, the same SetActive calls repeat every frame
    /// with unchanged values.
    /// </summary>
    private void Update()
    {
        if (iswind == true && isghost == true && ismoon == true && isshadow == true)
        {
            people_hp100.gameObject.SetActive(false);
            people_atk10.gameObject.SetActive(false);
            skillbtn_empty.gameObject.SetActive(false);

            people_atk9999.gameObject.SetActive(true);
            people_hp9999.gameObject.SetActive(true);
            skillbtn_flyy.gameObject.SetActive(true);

        }
    }


    #region 获取UI组件方法
    public void GetBtn()
    {
        wind = transform.Find("FLYY/Wind").GetComponent<Button>();
        ghost = transform.Find("FLYY/Ghost").GetComponent<Button>();
        moon = transform.Find("FLYY/Moon").GetComponent<Button>();
        shadow = transform.Find("FLYY/Shadow").GetComponent<Button>();
        atkbtn = transform.Find("Head/ATKBtn").GetComponent<Button>();
        skillbtn_empty = transform.Find("Head/ESkillBtn").GetComponent<Button>();
        skillbtn_flyy = transform.Find("Head/SkillBtn").GetComponent<Button>();
        people_hp0 = transform.Find("PeopleHPATK/HP0").GetComponent<Image>();
        people_hp100 = transform.Find("PeopleHPATK/HP100").GetComponent<Image>();
        people_hp9999 = transform.Find("PeopleHPATK/HP9999").GetComponent<Image>();
        people_atk10 = transform.Find("PeopleHPATK/ATK10").GetComponent<Image>();
        people_atk9999 = transform.Find("PeopleHPATK/ATK9999").GetComponent<Image>();
        monster_hp0 = transform.Find("Monster/HP0").GetComponent<Image>();
        monster_hp100 = transform.Find("Monster/HP100").GetComponent<Image>();
        monster_hp9999 = transform.Find("Monster/HP9999").GetComponent<Image>();
        words = transform.Find("Words").GetComponent<Text>();
    }
    #endregion

    #region 按钮方法
    public void GetMethod()
    {
        wind.GetComponent<Button>().onClick.AddListener(() =>
                {
                    GetWindMethod();
                });

        ghost.GetComponent<Button>().onClick.AddListener(() =>
               {
                   GetGhostMethod();
               });
        moon.GetComponent<Button>().onClick.AddListener(() =>
               {
                   GetMoonMethod();
               });
        shadow.GetComponent<Button>().onClick.AddListener(() =>
               {
                   GetShadowMethod();
               });
        atkbtn.GetComponent<Button>().onClick.AddListener(() =>
                {
                    AtkBtnMethod();
                });
        // Only the skill button revealed by the boost is wired here; the empty skill button found
        // in GetBtn gets no listener.
        skillbtn_flyy.GetComponent<Button>().onClick.AddListener(() =>
                {
                    FLYYSkillMethod();
                });


    }

    public void GetWindMethod()
    {
        iswind = true;
        words.text = "恭喜你！你获得了风之加护！";
    }
    public void GetGhostMethod()
    {
        isghost = true;
        words.text = "恭喜你！你获得了幽灵的庇佑！";
    }
    public void GetMoonMethod()
    {
        ismoon = true;
        words.text = "恭喜你！你获得了月之力！";
    }
    public void GetShadowMethod()
    {
        isshadow = true;
        words.text = "恭喜你！你获得了影之力！";
    }
    /// <summary>
    /// Shows the player at zero health and the monster's large health image, then reports defeat
    /// after one second. No flag is checked, so attacking loses even after all four pickups.
    /// </summary>
    public void AtkBtnMethod()
    {
        monster_hp100.gameObject.SetActive(false);
        monster_hp9999.gameObject.SetActive(true);
        people_hp100.gameObject.SetActive(false);
        people_hp0.gameObject.SetActive(true);

        Invoke("GetDef", 1f);
    }
    /// <summary>
    /// Checks no flag itself and relies on Update having shown this button.
    /// </summary>
    public void FLYYSkillMethod()
    {
        monster_hp100.gameObject.SetActive(false);
        monster_hp0.gameObject.SetActive(true);
        Invoke("GetSuc", 1f);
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
