/*
 * Lets a UI element be dragged with the pointer while it keeps its initial grab offset. It has no
 * trigger handling, so Game16's bounds check decides what happens when the face leaves the area.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class NoHappy : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    Vector3 offPos;
    Vector3 arragedPos;

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            // offPos is set only when the begin point maps onto the rect's plane. Otherwise the
            // previous offset is reused, which starts as zero.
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
}
