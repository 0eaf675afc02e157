/*
 * Runs a four-option choice: C reports success and A, B and D report failure, each click calling
 * GameManager directly.
 */
using UnityEngine;
using UnityEngine.UI;
public class Game41 : MonoBehaviour
{
    Button abtn, bbtn, cbtn, dbtn;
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
    }
    /// <summary>
    /// The right answer is set only by which listener calls GetSuc.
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
            GetSuc();
        });
        dbtn.GetComponent<Button>().onClick.AddListener(() =>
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
