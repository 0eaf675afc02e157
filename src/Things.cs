/*
 * Lets a UI element be dragged while it follows the pointer from where it was grabbed. On entering
 * any 2D trigger, it logs a message and removes itself without reporting a result to GameManager.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Things : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    Vector3 offPos;
    Vector3 arragedPos;

    public void OnBeginDrag(PointerEventData eventData)
    {
        // The offset is taken from the drag's pointer, so the item keeps its grab point while
        // dragged.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            // For example, an item at (5,5) grabbed at (3,4) stores (2,1), and moving the pointer
            // to (10,10) places the item at (12,11).
            offPos = transform.position - arragedPos;
        }
    }
    public void OnDrag(PointerEventData eventData)
    {

        // A failed mapping leaves the item where it was for this event.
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
        Debug.Log("碰撞发生,物体消失");
        Destroy(gameObject);
    }
}
