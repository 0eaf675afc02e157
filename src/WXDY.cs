/*
 * Makes a UI object draggable with the pointer and destroys it on any 2D trigger contact.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class WXDY : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    Vector3 offPos;
    Vector3 arragedPos;
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            offPos = transform.position - arragedPos;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.pressEventCamera, out arragedPos))
        {
            // With an offset of (1,2,0), a pointer at (6,1,0) moves the object to (7,3,0); if the
            // point misses the object's plane, the object stays where it is.
            transform.position = offPos + arragedPos;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("碰撞发生,物体消失");
        // Any collider name counts, so the first overlap removes the object.
        Destroy(gameObject);
    }
}
