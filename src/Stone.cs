/*
 * Makes this UI element draggable in the same way as Axe: an offset is stored at drag start and
 * re-applied on every drag event. The stone destroys itself as soon as any 2D trigger contact
 * begins.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Stone : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// offPos holds the element position minus the pointer's world point at drag start. arragedPos
    /// is the reused conversion output.
    /// </summary>
    private Vector3 offPos, arragedPos;
    
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            // Example: an element at (4,1,0) grabbed at (1,1,0) stores (3,0,0), so the stone keeps
            // that distance from the pointer while dragged.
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
        Debug.Log("碰撞发生,物体消失");
        // Any trigger contact destroys the stone, whatever it touches. Destroy takes effect at the
        // end of the frame, so Fire's check for a collider named Stone still runs for the same
        // contact.
        Destroy(gameObject);
    }
}
