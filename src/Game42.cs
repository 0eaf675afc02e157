/*
 * Shows the ToBeC image when the device accelerometer reads above strength on any axis. Neither
 * GetSuc nor GetDef is called within this class.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game42 : MonoBehaviour
{
    Image tobec;
    bool sucflag,defflag;
    /// <summary>
    /// Compared against Input.acceleration, which Unity reports in g. Only positive readings over 2
    /// count, so strong motion along a negative axis does not trigger.
    /// </summary>
    float strength = 2f;
    private void Start()
    {
        GetBtn();
        GetMethod();
    }
    private void Update()
    {
        if (Input.acceleration.x > strength || Input.acceleration.y > strength || Input.acceleration.z > strength)
        {
            tobec.gameObject.SetActive(true);
        }
    }
    public void GetBtn()
    {
        tobec = transform.Find("ToBeC").GetComponent<Image>();
    }
    public void GetMethod()
    {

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
