/*
 * On any 2D trigger entry, logs messages including the collider's name, shows the sibling "Potato"
 * image and schedules success one second later. Each new entry schedules another call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Potato1 : MonoBehaviour
{
    private Image potato;
    void Start()
    {
        potato = transform.parent.Find("Potato").GetComponent<Image>();
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("碰撞发生");
        Debug.Log(coll.name);
        potato.gameObject.SetActive(true);
        Invoke("GetSuc", 1f);
    }

    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }
}
