/*
 * Waits for a collider named Card to touch this object, then hides it, shows the sibling
 * People_Alive image and reports success one second later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class People31 : MonoBehaviour
{
    private Image people_alive;
    void Start()
    {
        people_alive = transform.parent.Find("People_Alive").GetComponent<Image>();
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log(coll.name);
        if(coll.name == "Card")
        {
            gameObject.SetActive(false);
            people_alive.gameObject.SetActive(true);
            Invoke("GetSuc", 1f);
        }
    }
    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }
}
