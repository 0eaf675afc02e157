/*
 * Lets the player drag this UI element with the pointer. At drag start it stores the offset
 * between the element and the pointer's world point, and each drag event re-applies that offset,
 * so the grab point stays under the cursor.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Axe : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// offPos holds the element position minus the pointer's world point at drag start. arragedPos
    /// is reused as the output of each screen-to-world conversion.
    /// </summary>
    private Vector3 offPos, arragedPos;
    
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            // Example: an element at (5,0,0) grabbed at (3,0,0) stores (2,0,0), so the element
            // does not jump to centre on the pointer. If the conversion fails, the previous offset
            // is kept.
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

    public void OnEndDrag(PointerEventData eventData) { }

    private void OnTriggerEnter2D(Collider2D coll)
    {

    }
}
