/*
 * Runs a four-choice question: button D reports success to GameManager, while A, B and C report
 * defeat. The final button in the success dialog loads the Select scene. Start looks the buttons
 * up by child path before it wires their listeners, so GetBtn must run before GetMethod.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Game50 : MonoBehaviour
{
    Button abtn, bbtn, cbtn, dbtn, finalbtn;
    private float strength = 2f;

    private bool sucflag;
    private bool defflag;
    void Start()
    {
        GetBtn();
        GetMethod();
    }

    void Update()
    {
        
    }

    public void GetBtn()
    {
        // Paths are relative to this object; a missing child makes Find return null, and the
        // GetComponent call on it then throws.
        abtn = transform.Find("Select/A").GetComponent<Button>();
        bbtn = transform.Find("Select/B").GetComponent<Button>();
        cbtn = transform.Find("Select/C").GetComponent<Button>();
        dbtn = transform.Find("Select/D").GetComponent<Button>();
        finalbtn = transform.Find("TanKuang/SucKuang/FinalBtn").GetComponent<Button>( );
    }

    public void GetMethod()
    {
        abtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetDef();
        });

        bbtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetDef();
        });

        cbtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetDef();
        });

        dbtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetSuc();
        });

        finalbtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            GoSelect();
        });
    }

    public void GoSelect()
    {
        // The scene is loaded by name, so it must be included in the build settings.
        SceneManager.LoadScene("Select");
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
