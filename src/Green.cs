/*
 * Shows the sibling image D when a collider whose GameObject is named A enters this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class Green : MonoBehaviour
{
    private Image d_image;

    private void Start()
    {
        d_image = transform.parent.Find("D").GetComponent<Image>();
    }
    private void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("碰撞发生");
        Debug.Log(coll.name);

        // This matches the exact name only, so any other collider is ignored.
        if (coll.name == "A")
        {
            d_image.gameObject.SetActive(true);
        }
    }
}
