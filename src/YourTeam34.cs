/*
 * Makes this UI object draggable with the pointer, keeping its grab offset, and logs a message
 * whenever a 2D trigger contact begins.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class YourTeam34 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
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
            // The position follows the pointer plus the fixed offset, and a failed conversion
            // leaves the object unmoved.
            transform.position = offPos + arragedPos;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("触发了");
    }
}
