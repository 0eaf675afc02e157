/*
 * Lets the player drag this UI object with the pointer, keeping the grab offset so it does not
 * jump to the cursor, and destroys the object as soon as any 2D trigger contact begins.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Card31 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    private Vector3 offPos;
    private Vector3 arragedPos;

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            // Offset from the pointer's world point to the object. For example, an object at
            // (5,0,0) grabbed at (3,0,0) gives (2,0,0), and a pointer later at (4,1,0) places it
            // at (6,1,0).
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
