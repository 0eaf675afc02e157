/*
 * Makes a UI object draggable with the pointer and destroys it only when it touches a collider
 * named Normal.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Yellow : MonoBehaviour,IDragHandler, IBeginDragHandler, IEndDragHandler
{
    Vector3 offPos;
    Vector3 arragedPos;
    public void OnBeginDrag(PointerEventData eventData)
    {
        // The conversion here uses the camera the pointer entered with, while OnDrag uses the
        // press camera; if the conversion fails, the previous offset stays in place.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            offPos = transform.position - arragedPos;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.pressEventCamera,out arragedPos))
        {
            transform.position = offPos + arragedPos;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        // Other colliders are ignored, and the object stays draggable.
        if (coll.name == "Normal")
        {
            Debug.Log("碰撞发生,物体消失");
            Destroy(gameObject);
        }
    }
}
