/*
 * Shows the child WangMusic image once a collider named Music enters this object's trigger. Other
 * colliders are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WangMusic : MonoBehaviour
{
    private Image wangmusic;
    void Start()
    {
        wangmusic = transform.Find("WangMusic").GetComponent<Image>();
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.name == "Music")
        {
            wangmusic.gameObject.SetActive(true);
        }
    }
}
