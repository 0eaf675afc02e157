/*
 * Runs a six-option choice: D reports success and A, B, C, E and F report failure. Each click
 * calls GameManager directly, so repeated clicks report repeatedly.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game38 : MonoBehaviour
{
    Button abtn, bbtn, cbtn, dbtn, ebtn, fbtn;
    bool sucflag, defflag;
    
    private void Start()
    {
        GetBtn();
        GetMethod();
    }
    private void Update()
    {

    }
    public void GetBtn()
    {
        abtn = transform.Find("Select/A").GetComponent<Button>();
        bbtn = transform.Find("Select/B").GetComponent<Button>();
        cbtn = transform.Find("Select/C").GetComponent<Button>();
        dbtn = transform.Find("Select/D").GetComponent<Button>();
        ebtn = transform.Find("Select/E").GetComponent<Button>();
        fbtn = transform.Find("Select/F").GetComponent<Button>();
    }
    /// <summary>
    /// The outcome is fixed by which listener is attached here, not by any state. Changing the
    /// right answer means swapping which button calls GetSuc.
    /// </summary>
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
        ebtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetDef();
        });
        fbtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetDef();
        });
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
