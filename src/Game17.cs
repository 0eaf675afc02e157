/*
 * Each of the six tree photo toggles sets its Background sprite from its IsSelect child's sprite
 * when on and from its NoSelect child's sprite when off. The confirm button reports success only
 * when toggles 2 through 6 are all on at the moment of the click, and it reports failure
 * otherwise. The state of tree1 is never read by the check, so it has no effect on the result.
 * Start must run GetBtn before GetMethod so the listeners attach to cached components.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Game17 : MonoBehaviour
{
    /// <summary>
    /// GetBtn fills these fields from children under "Photos". If a child is missing, Find returns
    /// null and the GetComponent call on it throws.
    /// </summary>
    private Toggle photo_tree1;
    private Toggle photo_tree2;
    private Toggle photo_tree3;
    private Toggle photo_tree4;
    private Toggle photo_tree5;
    private Toggle photo_tree6;
    private Button confirmBtn;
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
        photo_tree1 = transform.Find("Photos/tree1").GetComponent<Toggle>();
        photo_tree2 = transform.Find("Photos/tree2").GetComponent<Toggle>();
        photo_tree3 = transform.Find("Photos/tree3").GetComponent<Toggle>();
        photo_tree4 = transform.Find("Photos/tree4").GetComponent<Toggle>();
        photo_tree5 = transform.Find("Photos/tree5").GetComponent<Toggle>();
        photo_tree6 = transform.Find("Photos/tree6").GetComponent<Toggle>();
        // ConfirmBtn sits directly under this object, not under Photos.
        confirmBtn = transform.Find("ConfirmBtn").GetComponent<Button>();
    }

    public void GetMethod()
    {
        // Each lambda ignores the bool argument x, and its handler rereads isOn from the toggle,
        // which holds the new value when the callback runs. The handler runs on each change of the
        // value, so the sprite follows every change.
        photo_tree1.GetComponent<Toggle>().onValueChanged.AddListener((x) => { tree1Method(); });
        photo_tree2.GetComponent<Toggle>().onValueChanged.AddListener((x) => { tree2Method(); });
        photo_tree3.GetComponent<Toggle>().onValueChanged.AddListener((x) => { tree3Method(); });
        photo_tree4.GetComponent<Toggle>().onValueChanged.AddListener((x) => { tree4Method(); });
        photo_tree5.GetComponent<Toggle>().onValueChanged.AddListener((x) => { tree5Method(); });
        photo_tree6.GetComponent<Toggle>().onValueChanged.AddListener((x) => { tree6Method(); });
        confirmBtn.GetComponent<Button>().onClick.AddListener(() => { ConfirmBtnMethod(); });
    }

    /// <summary>
    /// Copies a sprite from a child of the toggle into its Background image, so the on and off
    /// looks come from the sprites set on IsSelect and NoSelect in the scene. The else-if recheck
    /// always matches when the first test fails, so one of the two assignments runs each time.
    /// </summary>
    public void tree1Method()
    {
        if (photo_tree1.GetComponent<Toggle>().isOn)
        {
            photo_tree1.transform.Find("Background").GetComponent<Image>().sprite = photo_tree1.transform.Find("IsSelect").GetComponent<Image>().sprite;
        }
        else if (!photo_tree1.GetComponent<Toggle>().isOn)
        {
            photo_tree1.transform.Find("Background").GetComponent<Image>().sprite = photo_tree1.transform.Find("NoSelect").GetComponent<Image>().sprite;
        }


    }
    /// <summary>
    /// Follows the same pattern as tree1Method for the second toggle, and tree3Method to
    /// tree6Method repeat it for their own toggles.
    /// </summary>
    public void tree2Method()
    {
        if (photo_tree2.GetComponent<Toggle>().isOn)
        {
            photo_tree2.transform.Find("Background").GetComponent<Image>().sprite = photo_tree2.transform.Find("IsSelect").GetComponent<Image>().sprite;
        }
        else if (!photo_tree2.GetComponent<Toggle>().isOn)
        {
            photo_tree2.transform.Find("Background").GetComponent<Image>().sprite = photo_tree2.transform.Find("NoSelect").GetComponent<Image>().sprite;
        }
    }
    public void tree3Method()
    {
        if (photo_tree3.GetComponent<Toggle>().isOn)
        {
            photo_tree3.transform.Find("Background").GetComponent<Image>().sprite = photo_tree3.transform.Find("IsSelect").GetComponent<Image>().sprite;
        }
        else if (!photo_tree3.GetComponent<Toggle>().isOn)
        {
            photo_tree3.transform.Find("Background").GetComponent<Image>().sprite = photo_tree3.transform.Find("NoSelect").GetComponent<Image>().sprite;
        }
    }
    public void tree4Method()
    {
        if (photo_tree4.GetComponent<Toggle>().isOn)
        {
            photo_tree4.transform.Find("Background").GetComponent<Image>().sprite = photo_tree4.transform.Find("IsSelect").GetComponent<Image>().sprite;
        }
        else if (!photo_tree4.GetComponent<Toggle>().isOn)
        {
            photo_tree4.transform.Find("Background").GetComponent<Image>().sprite = photo_tree4.transform.Find("NoSelect").GetComponent<Image>().sprite;
        }
    }
    public void tree5Method()
    {
        if (photo_tree5.GetComponent<Toggle>().isOn)
        {
            photo_tree5.transform.Find("Background").GetComponent<Image>().sprite = photo_tree5.transform.Find("IsSelect").GetComponent<Image>().sprite;
        }
        else if (!photo_tree5.GetComponent<Toggle>().isOn)
        {
            photo_tree5.transform.Find("Background").GetComponent<Image>().sprite = photo_tree5.transform.Find("NoSelect").GetComponent<Image>().sprite;
        }
    }
    public void tree6Method()
    {
        if (photo_tree6.GetComponent<Toggle>().isOn)
        {
            photo_tree6.transform.Find("Background").GetComponent<Image>().sprite = photo_tree6.transform.Find("IsSelect").GetComponent<Image>().sprite;
        }
        else if (!photo_tree6.GetComponent<Toggle>().isOn)
        {
            photo_tree6.transform.Find("Background").GetComponent<Image>().sprite = photo_tree6.transform.Find("NoSelect").GetComponent<Image>().sprite;
        }
    }

    /// <summary>
    /// All five of toggles 2–6 must be on. For example, 2–5 on with 6 off fails, while 2–6 on also
    /// succeeds whatever tree1 shows. Every click reports a result, so repeated clicks report
    /// again.
    /// </summary>
    public void ConfirmBtnMethod()
    {
        if (photo_tree2.GetComponent<Toggle>().isOn && photo_tree3.GetComponent<Toggle>().isOn && photo_tree4.GetComponent<Toggle>().isOn && photo_tree5.GetComponent<Toggle>().isOn && photo_tree6.GetComponent<Toggle>().isOn)
        {
            GetSuc();
        }
        else
        {
            GetDef();
        }
    }

    /// <summary>
    /// GetSuc and GetDef only forward the outcome to the GameManager singleton.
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
