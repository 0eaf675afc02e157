/*
 * Each frame, checks the world position of the PeopleHighEQ image. Once it leaves the box from 10
 * to 650 on x or 50 to 1200 on y, the image is hidden and success is reported a second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game22 : MonoBehaviour
{

    private Image people_highEQ;

    private bool sucflag = false;

    void Start()
    {
        GetBtn();
        GetMethod();
    }

    void Update()
    {
        if (people_highEQ.transform.position.x < 10 || people_highEQ.transform.position.x > 650)
        {
            people_highEQ.gameObject.SetActive(false);
            // Both bounds checks can pass on the same frame and keep passing on later frames, so
            // sucflag limits the scheduled GetSuc to one.
            if (sucflag == false)
            {
                sucflag = true;
                Invoke("GetSuc", 1f);
            }
        }
        if (people_highEQ.transform.position.y < 50 || people_highEQ.transform.position.y > 1200)
        {
            people_highEQ.gameObject.SetActive(false);
            if (sucflag == false)
            {
                sucflag = true;
                Invoke("GetSuc", 1f);
            }
        }
    }

    public void GetBtn()
    {
        people_highEQ = transform.Find("PeopleHighEQ").GetComponent<Image>();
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
