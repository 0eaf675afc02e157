/*
 * Lets the player drag this UI object while preserving the offset between pointer and object.
 * Touching triggers has no effect here.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Stone31 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    private Vector3 offPos;
    private Vector3 arragedPos;

    public void OnBeginDrag(PointerEventData eventData)
    {
        if(RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(),eventData.position,eventData.enterEventCamera,out arragedPos))
        {
            // Computed once at drag start, so the offset stays fixed for the whole drag.
            offPos = transform.position - arragedPos;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {

        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.pressEventCamera, out arragedPos))
        {
            // For example, an offset of (2,0,0) with the pointer at (4,1,0) places the object at
            // (6,1,0).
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
