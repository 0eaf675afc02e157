/*
 * Makes this UI object draggable with the pointer while keeping the offset from where it was
 * grabbed. Its trigger handler does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Softwares : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    private Vector3 offPos;
    private Vector3 arragedPos;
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
            // If the pointer cannot be mapped onto the object's rectangle plane, the object stays
            // where it was for this frame.
            transform.position = offPos + arragedPos;
        }
    }
    public void OnEndDrag(PointerEventData eventData)
    {

    }
    private void OnTriggerEnter2D(Collider2D coll)
    {
    }

}
