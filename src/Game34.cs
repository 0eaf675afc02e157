/*
 * Presents three choices under Select, and a click on any of them reports a loss to GameManager.
 * None of the shown listeners calls GetSuc.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Game34 : MonoBehaviour
{
    private Button abtn;
    private Button bbtn;
    private Button cbtn;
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

    }
    /// <summary>
    /// Buttons are looked up by child name under Select, so GetBtn must run before GetMethod uses
    /// them.
    /// </summary>
    public void GetBtn()
    {
        abtn = transform.Find("Select/A").GetComponent<Button>();
        bbtn = transform.Find("Select/B").GetComponent<Button>();
        cbtn = transform.Find("Select/C").GetComponent<Button>();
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
    }
    /// <summary>
    /// Forwards to GameManager like GetDef does, but it is not wired to any button here.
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
