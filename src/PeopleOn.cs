/*
 * Shows the sibling People image and reports success right away when a collider named Face enters
 * this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class PeopleOn : MonoBehaviour
{
    private Image people;
    
    private void Start()
    {
        people = transform.parent.Find("People").GetComponent<Image>();
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("碰撞发生");
        Debug.Log(coll.name);

        if (coll.name == "Face")
        {
            people.gameObject.SetActive(true);
            // Unlike the delayed scripts, this calls GetSuc directly, and it has no flag, so each
            // new entry reports again.
            GetSuc();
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
