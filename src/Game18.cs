/*
 * Of three answer buttons under "Select", A and B report failure and C reports success. Update
 * calls GameManager.GetTime(21) once, on the first frame the begin panel is inactive.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game18 : MonoBehaviour
{
    private Button abtn;
    private Button bbtn;
    private Button cbtn;

    public static Game18 _instance;

    void Start()
    {
        GetUI();
        GetUIMethod();
    }

    /// <summary>
    /// timeflag stops the timer call from repeating on every frame after the panel hides.
    /// </summary>
    private bool timeflag;

    // Update is called once per frame
    void Update()
    {
        if (!GameManager._instance.lvl_begin.gameObject.activeSelf && !timeflag)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }
    }

    public void GetUI()
    {
        abtn = transform.Find("Select/ABtn").GetComponent<Button>();
        bbtn = transform.Find("Select/BBtn").GetComponent<Button>();
        cbtn = transform.Find("Select/CBtn").GetComponent<Button>();
    }
    public void GetUIMethod()
    {
        // The listeners call GetDef or GetSuc directly, with no delay and no guard, so each
        // further click reports again.
        abtn.GetComponent<Button>().onClick.AddListener(() => { GetDef(); });
        bbtn.GetComponent<Button>().onClick.AddListener(() => { GetDef(); });
        cbtn.GetComponent<Button>().onClick.AddListener(() => { GetSuc(); });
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
