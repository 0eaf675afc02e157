/*
 * Colours a hair by what enters its 2D trigger. A, B and C show the red, green and blue sibling
 * images and report failure. D shows the yellow image and reports success. Each report reaches
 * GameManager half a second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hair : MonoBehaviour
{
    private Image red, blue, green, yellow;

    private void Start()
    {
        red = transform.parent.Find("Red").GetComponent<Image>();
        green = transform.parent.Find("Green").GetComponent<Image>();
        blue = transform.parent.Find("Blue").GetComponent<Image>();
        yellow = transform.parent.Find("Yellow").GetComponent<Image>();
    }
    /// <summary>
    /// There is no flag here, so every entry turns on another image and schedules another report.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("碰撞发生");
        Debug.Log(coll.name);

        // Any collider not named A to D does nothing.
        if (coll.name == "A")
        {
            red.gameObject.SetActive(true);
            Invoke("GetDef", 0.5f);
        }
        else if (coll.name == "B")
        {
            green.gameObject.SetActive(true);
            Invoke("GetDef", 0.5f);
        }
        else if (coll.name == "C")
        {
            blue.gameObject.SetActive(true);
            Invoke("GetDef", 0.5f);
        }
        else if (coll.name == "D")
        {
            yellow.gameObject.SetActive(true);
            Invoke("GetSuc", 0.5f);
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
