/*
 * Wires five option buttons found under Select. WXDYQ reports success to GameManager, while ZMKJ,
 * DDS, WXDY and YBTJBQ report defeat.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game8 : MonoBehaviour
{
    Button zmkj, dds, wxdy, ybtjbq;
    /// <summary>
    /// This field is public, but GetUI fills it from the Select/WXDYQ child, replacing any value
    /// set in the Inspector.
    /// </summary>
    public Button wxdyq;
    public static Game8 _instance;
    void Start()
    {
        GetUI();
        GetUIMethod();
    }

    void Update()
    {

    }

    public void GetUI()
    {
        zmkj = transform.Find("Select/ZMKJ").GetComponent<Button>();
        dds = transform.Find("Select/DDS").GetComponent<Button>();
        wxdy = transform.Find("Select/WXDY").GetComponent<Button>();
        ybtjbq = transform.Find("Select/YBTJBQ").GetComponent<Button>();
        // Transform.Find also returns inactive children, so WXDYQ can start hidden and still be
        // wired here.
        wxdyq = transform.Find("Select/WXDYQ").GetComponent<Button>();
    }

    public void GetUIMethod()
    {
        zmkj.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetDef();
        });

        dds.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetDef();
        });

        wxdy.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetDef();
        });

        ybtjbq.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetDef();
        });

        // Listeners are added once in Start; a hidden button keeps its listener and fires it once
        // it is shown.
        wxdyq.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetSuc();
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
