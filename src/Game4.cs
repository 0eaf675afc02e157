/*
 * Runs a room puzzle with light, computer and wardrobe buttons. Winning needs the light toggled
 * into its islight state and the computer looked at, polled by Update. Opening the wardrobe shows
 * the Qiezi object and schedules a loss one second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game4 : MonoBehaviour
{
    GameObject bg_lighting, people_wardrobe, people_computer, qiezi;//场景GameObject
    Button lighting, wardrobe_close, wardrobe_open, computer;//场景Btn
    bool islight, iscomputer, sucflag, defflag;
    private void Start()
    {
        GetUI();
       GetUIMethod();
    }
    /// <summary>
    /// defflag blocks a win after OpenWardrobe, and sucflag makes the win report once.
    /// </summary>
    private void Update()
    {
        // defflag keeps the win from firing after OpenWardrobe has scheduled a loss.
        if (islight == true && iscomputer == true && !sucflag && !defflag)
        {
            sucflag = true;
            GetSuc();
        }
            


    }
    public void GetUI()
    {
        bg_lighting = transform.Find("BGLighting").gameObject;

        people_wardrobe = transform.Find("PeopleWardrobe").gameObject;

        people_computer = transform.Find("PeopleComputer").gameObject;

        qiezi = transform.Find("Qiezi").gameObject;

        lighting = transform.Find("Light").GetComponent<Button>();

        wardrobe_close = transform.Find("WardrobeClose").GetComponent<Button>();

        wardrobe_open = transform.Find("WardrobeOpen").GetComponent<Button>();

        computer = transform.Find("Computer").GetComponent<Button>();
    }
    public void GetUIMethod()
    {
        lighting.GetComponent<Button>().onClick.AddListener(() =>
        {
            SwitchLight();

        });
        wardrobe_close.GetComponent<Button>().onClick.AddListener(() =>
        {
            OpenWardrobe();
        });
        computer.GetComponent<Button>().onClick.AddListener(() =>
        {
            LookComputer();
        });

    }
    /// <summary>
    /// islight is true exactly when BGLighting has just been hidden by this toggle. For example, if
    /// BGLighting starts active, one tap hides it and sets islight true, and a second tap turns it
    /// back to false.
    /// </summary>
    public void SwitchLight()
    {
        if (!bg_lighting.activeSelf)
        {
            bg_lighting.SetActive(true);
            islight = false;
        }
        else
        {
            bg_lighting.SetActive(false);
            islight = true;
        }
    }
    /// <summary>
    /// This step is one-way: nothing in this class resets iscomputer.
    /// </summary>
    public void LookComputer()
    {
        people_wardrobe.SetActive(false);
        people_computer.SetActive(true);
        iscomputer = true;
    }
    /// <summary>
    /// Hides both people objects, swaps the wardrobe buttons and sets defflag before the delayed
    /// GetDef, so Update cannot report a win during the one-second wait.
    /// </summary>
    public void OpenWardrobe()
    {

        wardrobe_open.gameObject.SetActive(true);
       wardrobe_close.gameObject.SetActive(false);
        people_computer.SetActive(false);
        people_wardrobe.SetActive(false);
        qiezi.SetActive(true);
        defflag = true;
        Invoke("GetDef", 1f);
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
