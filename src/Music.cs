/*
 * Makes this UI object draggable by the pointer, keeping the grab offset, and destroys it when any
 * 2D trigger contact begins.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Music : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    private Vector3 offPos;
    private Vector3 arragedPos;
    
    public void OnBeginDrag(PointerEventData eventData)
    {
        if(RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(),eventData.position,eventData.enterEventCamera,out arragedPos))
        {
            // Stored once per drag so that each OnDrag moves the object with the pointer instead
            // of snapping it onto the pointer.
            offPos = transform.position - arragedPos;
        }
    }
    public void OnDrag(PointerEventData eventData)
    {

        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.pressEventCamera, out arragedPos))
        {
            transform.position = offPos + arragedPos;
        }
    }
    public void OnEndDrag(PointerEventData eventData)
    {

    }
    private void OnTriggerEnter2D(Collider2D coll)
    {
        Destroy(gameObject);
    }

}
