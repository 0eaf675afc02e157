/*
 * Lights the fire when a collider named Stone enters this trigger, by hiding the unlit image and
 * showing the lit one. When a collider named Axe enters, it copies the AxeFire child's sprite onto
 * the Axe image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fire : MonoBehaviour
{
    Image fire_on, fire_off;

    void Start()
    {
        // Both images are siblings of this object, found by name once at Start.
        fire_on = transform.parent.Find("Fire_ON").GetComponent<Image>();
        fire_off = transform.parent.Find("Fire_Off").GetComponent<Image>();
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log(coll.name);
        if (coll.name == "Stone")
        {
            fire_off.gameObject.SetActive(false);
            fire_on.gameObject.SetActive(true);
        }

        if (coll.name == "Axe")
        {
            // Only the sprite changes here. WolfAndPeople later tells a lit axe apart by comparing
            // this sprite with AxeFire's.
            transform.parent.parent.Find("Axe").GetComponent<Image>().sprite = transform.parent.parent.Find("Axe/AxeFire").GetComponent<Image>().sprite;
        }
    }
}
