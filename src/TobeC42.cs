/*
 * Drags a UI element while keeping the grab offset, and destroys it on any 2D trigger entry. It
 * uses the same scheme as Sun.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class TobeC42 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    Vector3 offPos, arragedPos;
    public void OnBeginDrag(PointerEventData eventData)
    {
        // Begin-drag projects the pointer with enterEventCamera, while OnDrag uses
        // pressEventCamera. The offset assumes both calls project onto the same plane.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle
            (transform.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            offPos = transform.position - arragedPos;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle
            (transform.GetComponent<RectTransform>(), eventData.position, eventData.pressEventCamera, out arragedPos))
        {
            transform.position = offPos + arragedPos;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {

    }
    private void OnTriggerEnter2D(Collider2D coll)
    {
        // Any entering trigger collider removes this object.
        Destroy(gameObject);
    }
}
