/*
 * Runs a five-option choice in which only E, the success button, appears after a strong shake of
 * the device. Start finds and wires buttons A to E, with A to D reporting failure. Update reveals
 * E when the accelerometer reading on any axis passes strength.
 */
using UnityEngine;
using UnityEngine.UI;

/********真实世界中(进/受)********
 * 移动手机获取E
 * 
 */
public class Game46 : MonoBehaviour
{
    /// <summary>
    /// Compared against each axis separately; a reading of 2 exactly does not count.
    /// </summary>
    private float strength = 2;

    private Button abtn, bbtn, cbtn, dbtn, ebtn;

    private bool sucflag = false;
    private bool defflag = false;

    private void Start()
    {
        GetBtn();
        GetMethod();
    }

    private void Update()
    {
        // Only positive readings count: x = 2.5 passes, while x = -3 fails even though it is
        // larger in size.
        if (Input.acceleration.x > strength || Input.acceleration.y > strength ||
            Input.acceleration.z > strength)
        {
            // Runs every frame the shake continues; reactivating an active object changes nothing.
            ebtn.gameObject.SetActive(true);
        }
    }

    public void GetBtn()
    {
        abtn = transform.Find("Select/A").GetComponent<Button>();
        bbtn = transform.Find("Select/B").GetComponent<Button>();
        cbtn = transform.Find("Select/C").GetComponent<Button>();
        dbtn = transform.Find("Select/D").GetComponent<Button>();
        ebtn = transform.Find("Select/E").GetComponent<Button>();
    }

    public void GetMethod()
    {
        abtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        bbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        cbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        dbtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            GetDef();
        });

        ebtn.GetComponent<Button>().onClick.AddListener(delegate ()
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
