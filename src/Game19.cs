/*
 * Clicking the closed glasses case hides that button and shows the open-case image in its place.
 * GetSuc and GetDef only forward to GameManager, and nothing in this class calls them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game19 : MonoBehaviour
{
    private Button glassescase_close;
    private Image glassescase_open;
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
        glassescase_close = transform.Find("GlassesCaseClose").GetComponent<Button>();
        glassescase_open = transform.Find("GlassesCaseOpen").GetComponent<Image>();
    }

    public void GetMethod()
    {
        // Start adds this listener once, after GetBtn has cached the button.
        glassescase_close.GetComponent<Button>().onClick.AddListener(() => { OpenGlassesCase(); });
    }

    public void OpenGlassesCase()
    {
        glassescase_close.gameObject.SetActive(false);
        glassescase_open.gameObject.SetActive(true);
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
