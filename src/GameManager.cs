/*
 * Serves as the per-scene hub that level scripts reach through the static _instance. It shows the
 * success and defeat panels with their sounds, handles the pause menu, runs a one-second countdown
 * on a Text, and loads the next, current or selection scene. Awake assigns _instance and wires
 * every button; Start then hides the intro image one second later. GetTime starts the countdown
 * and repeated TimeCount calls drive it, while the menu pauses it by cancelling those calls and
 * resumes it on close. The level number comes from the ID text and decides which scene names are
 * loaded.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Parsed from the ID child's text in GetUI; int.Parse throws if that text is not a whole
    /// number, which stops the rest of GetUI.
    /// </summary>
    int lvl_id;
    public Image lvl_begin;


    #region 菜单相关
    Button menubtn;
    GameObject menu_first;
    Button closebtn_mfirst;
    Button selectbtn_mfirst;
    Button adbtn_mfirst;
    GameObject menu_second;
    Button closebtn_msecond;

    #endregion
    GameObject suc;
    Button nextbtn_suc;
    GameObject def_first;
    Button adbtn_def;
    Button resbtn_def;

    GameObject def_second;
    Button resbtn_dsecond;


   /// <summary>
   /// Each manager's Awake overwrites this, so after a scene load it points to that scene's
   /// manager.
   /// </summary>
   public static GameManager _instance;
    AudioSource gamemusic;
    AudioClip sucmusic;
    AudioClip defmusic;
    AudioClip wrgmusic;
    public 
        #region 时间
        Text gettime;
    #endregion

    private void Awake()
    {
        _instance = this;
        GetUI();
        GetMethod();
    }

    private void Start()
    {
        Invoke("Cutscenes", 1f);
    }

    public void GetUI()
    {
        lvl_id = int.Parse(transform.Find("ID").GetComponent<Text>().text);
        lvl_begin = transform.Find("Begin").GetComponent<Image>();
        menubtn = transform.Find("Menu").GetComponent<Button>();

        menu_first = transform.Find("TanKuang/MenuKuang1").gameObject;
        closebtn_mfirst = transform.Find("TanKuang/MenuKuang1/Close").GetComponent<Button>();
        selectbtn_mfirst = transform.Find("TanKuang/MenuKuang1/GoSelect").GetComponent<Button>();
        adbtn_mfirst = transform.Find("TanKuang/MenuKuang1/GuangAndTiShi").GetComponent<Button>();
        menu_second = transform.Find("TanKuang/MenuKuang2").gameObject;
        closebtn_msecond = transform.Find("TanKuang/MenuKuang2/Close").GetComponent<Button>();

        suc = transform.Find("TanKuang/SucKuang").gameObject;
        nextbtn_suc = transform.Find("TanKuang/SucKuang/NextBtn").GetComponent<Button>();


        def_first = transform.Find("TanKuang/DefKuang").gameObject;
        adbtn_def = transform.Find("TanKuang/DefKuang/GuangAndTiShi").GetComponent<Button>();
        resbtn_def = transform.Find("TanKuang/DefKuang/Reseat").GetComponent<Button>();
        def_second = transform.Find("TanKuang/DefKuang2").gameObject;
        resbtn_dsecond = transform.Find("TanKuang/DefKuang2/Reseat").GetComponent<Button>();

        gamemusic = transform.GetComponent<AudioSource>();
        sucmusic = Resources.Load<AudioClip>("Music/sucmusic");
        defmusic = Resources.Load<AudioClip>("Music/defmusic");
        wrgmusic = Resources.Load<AudioClip>("Music/wrgmusic");


        gettime=transform.Find("TimeKuang/Time").GetComponent<Text>();

    }

    public void GetMethod()
    {
        menubtn.GetComponent<Button>().onClick.AddListener(
            () =>
            {
                OpenMenuFirst();
            }
            );
        closebtn_mfirst.GetComponent<Button>().onClick.AddListener(
            () =>
            {
                CloseMenuFirst();
            }
            );
        selectbtn_mfirst.GetComponent<Button>().onClick.AddListener(
            () =>
            {
                GoSelectMenuFirst();
            }
            );
        adbtn_mfirst.GetComponent<Button>().onClick.AddListener(
            () =>
            {
                OpenMenuSecond();
            }
            );
        closebtn_msecond.GetComponent<Button>().onClick.AddListener(
            () =>
            {
                CloseMenuSecond();
            }
            );
        nextbtn_suc.GetComponent<Button>().onClick.AddListener(
            () =>
            {
                GoNextLvl();
            }
            );
        adbtn_def.GetComponent<Button>().onClick.AddListener(
            () =>
            {
                OpenDefSecond();
            }
            );
        resbtn_def.GetComponent<Button>().onClick.AddListener(
            () =>
            {
                ResLvl();
            }
            );
        resbtn_dsecond.GetComponent<Button>().onClick.AddListener(
            () =>
            {
                ResLvl();
            }
            );
    }

    /// <summary>
    /// 过场动画
    /// </summary>
    public void Cutscenes()
    {
        lvl_begin.gameObject.SetActive(false);
    }

    #region 菜单按钮相关方法
    public void OpenMenuFirst()
    {
        // Cancels only the TimeCount repeat, pausing the countdown while the menu is open.
        CancelInvoke("TimeCount");
        menu_first.SetActive(true);
    }
    public void CloseMenuFirst()
    {
        // A zero start delay makes the first tick immediate, so closing the menu with 30 showing
        // drops it to 29 at once.
        InvokeRepeating("TimeCount",0f,1f);
        menu_first.SetActive(false);
    }
    public void GoSelectMenuFirst()
    {
        SceneManager.LoadScene("Select");
    }
    public void OpenMenuSecond()
    {
        menu_first.SetActive(false);
        menu_second.SetActive(true);
    }
    public void CloseMenuSecond()
    {
        InvokeRepeating("TimeCount", 0f, 1f);
        menu_second.SetActive(false);
    }

 
    public void GetSuc()
    {
        // CancelInvoke with no name stops every pending Invoke on this component, including the
        // countdown, so the time freezes when the panel opens.
        CancelInvoke();
        gamemusic.clip = sucmusic; 
        gamemusic.Play(); 
        suc.SetActive(true);
    }
    public void GoNextLvl()
    {
        SaveAndLoad.GetData();
        // Raises the saved progress only when this level is the furthest reached. With lvl_id 3
        // and a saved 3, it becomes 4 and is written; a saved 5 is left alone, and Game4 is loaded
        // either way.
        if (SaveAndLoad._MySaveData._lvlength == lvl_id)
        {
            SaveAndLoad._MySaveData._lvlength = SaveAndLoad._MySaveData._lvlength + 1;
            SaveAndLoad.WriteData();
        }
        int lvlindex = lvl_id + 1;
        SceneManager.LoadScene("Game" + lvlindex);
    }
    #endregion

    #region 判定相关方法
    public void GetDef()
    {
        // Uses the same cancellation as GetSuc, stopping the countdown before the defeat panel
        // shows.
        CancelInvoke();
        gamemusic.clip=defmusic;
        gamemusic.Play();
        def_first.SetActive(true);
    }
    public void ResLvl()
    {
        SceneManager.LoadScene("Game" + lvl_id, LoadSceneMode.Single);
    }
    public void OpenDefSecond()
    {
        def_first.SetActive(false);
        def_second.SetActive(true);
    }
    #endregion


    /// <summary>
    /// /播放错误音乐
    /// </summary>
    public void PlayWrgMusic()
    {
        gamemusic.clip = wrgmusic;
        gamemusic.Play();
    }
    /// <summary>
    /// 下一步奖励音乐
    /// </summary>
    public void PlayRightMusic()
    {
        gamemusic.clip=sucmusic;
        gamemusic.Play();
    }


    /// <summary>
    /// 获取时间
    /// </summary>
    /// <param name="time"></param>
    public void GetTime(int time)
    {
        
        gettime.text = time.ToString();
        // With no start delay the first TimeCount runs right away, so GetTime(60) shows 59 almost
        // immediately.
        InvokeRepeating("TimeCount", 0f, 1f);
    }

    public void TimeCount()
    {
        // The remaining time is kept only in the Text, so anything else that writes to it changes
        // the count, and text that is not a number makes int.Parse throw.
        int a=int.Parse(gettime.text);
        // Decrementing stops once the value reaches zero or the success panel is active. In either
        // case, the no-name CancelInvoke ends the repeat along with any other pending Invoke on
        // this component.
        if (a > 0 && !suc.activeSelf)
        {
            a--;
            gettime.text = a.ToString();
        }
        else
        {
            CancelInvoke();
 
           
        }
    }
}
