/*
 * Shows the sibling image named Face when a collider named Water enters this object's 2D trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class FaceON : MonoBehaviour
{
    private Image face;

    private void Start()
    {
        // Needs a sibling named Face with an Image, or Start throws.
        face = transform.parent.Find("Face").GetComponent<Image>();
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("碰撞发生");
        Debug.Log(coll.name);

        if(coll.name == "Water")
        {
            face.gameObject.SetActive(true);
        }
    }
}
