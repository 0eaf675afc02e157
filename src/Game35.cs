/*
 * Runs a multi-select question in which six toggles under Select hold the player's picks. Pressing
 * Confirm reports success or a loss to GameManager depending on which toggles are on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Game35 : MonoBehaviour
{
    private Toggle abtn;
    private Toggle bbtn;
    private Toggle cbtn;
    private Toggle dbtn;
    private Toggle ebtn;
    private Toggle fbtn;
    private Button confirmbtn;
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
    public void GetBtn()
    {
        abtn = transform.Find("Select/A").GetComponent<Toggle>();
        bbtn = transform.Find("Select/B").GetComponent<Toggle>();
        cbtn = transform.Find("Select/C").GetComponent<Toggle>();
        dbtn = transform.Find("Select/D").GetComponent<Toggle>();
        ebtn = transform.Find("Select/E").GetComponent<Toggle>();
        fbtn = transform.Find("Select/F").GetComponent<Toggle>();
        confirmbtn = transform.Find("ConfirmBtn").GetComponent<Button>();
    }
    /// <summary>
    /// Answers are judged only when Confirm is pressed, not as the toggles change.
    /// </summary>
    public void GetMethod()
    {
        //监听是否选择按钮是否点击
        confirmbtn.GetComponent<Button>().onClick.AddListener(() => 
        {
            ConfirmBtnMethod();
        });

    }
    public void ConfirmBtnMethod()
    {
        // Only A, B, E and F are checked, and C and D are ignored. So A, B, E and F plus C still
        // succeeds, while A, B and E without F fails.
        if (abtn.isOn == true && bbtn.isOn == true && ebtn.isOn == true && fbtn.isOn == true)
        {
            GetSuc();
        }
        else
        {
            GetDef();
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
