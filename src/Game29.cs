using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Timing level: a tap wins only while the background animator is in "RightStage" and loses while
/// it is in "ATK".
/// </summary>
public class Game29 : MonoBehaviour
{
    private Animator bg_ani;//获取动画组件
    private AnimatorStateInfo bg_aniinfo;//获取动画当前阶段
    private Button bgbtn;
    private Image atkpeople;
    private bool sucflag;
    private bool defflag;
    // Start is called before the first frame update
    void Start()
    {
        GetBtn();
        GetMethod();
    }

    // Update is called once per frame
    void Update()
    {
        // The state is read every frame so the tap handler tests the state shown on the latest
        // frame.
        bg_aniinfo = transform.Find("NowBG").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);//获取动画当前阶段
    }
    public void GetBtn()
    {
        bgbtn = transform.Find("NowBG/BGbtn").GetComponent<Button>();
        bg_ani = transform.Find("NowBG").GetComponent<Animator>();//获取动画组件
        atkpeople = transform.Find("RightImage").GetComponent<Image>();
    }
    public void GetMethod()
    {
        bgbtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            BGbtnMethod();
        });
    }
    public void BGbtnMethod()
    {
        // Setting speed to 0 in both branches freezes the animation, so the state cannot change
        // after the player's tap; the flags keep further taps from reporting again.
        if (bg_aniinfo.IsName("ATK") && !defflag)//动画处于进攻状态时点击
        {
            defflag = true;
            Debug.Log("现在处于正常状态");
            bg_ani.speed = 0;
            GetDef();
        }
        else if (bg_aniinfo.IsName("RightStage") && !sucflag)
        {
            sucflag = true;
            Debug.Log("现在处于可点击状态状态");
            bg_ani.speed = 0;
            atkpeople.gameObject.SetActive(true);
            // The one-second delay lets the attacker image show before the win is reported.
            Invoke("GetSuc", 1f);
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
