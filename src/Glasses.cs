/*
 * Lets a UI element be dragged while it keeps the point where it was grabbed. On entering any 2D
 * trigger, it logs a message and destroys itself.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Glasses : MonoBehaviour, IDragHandler,IBeginDragHandler,IEndDragHandler
{
    Vector3 offPos;
    Vector3 arragedPos;

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(),eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            // For example, an object at (100,50) grabbed at (90,40) stores the offset (10,10), and
            // a later pointer point of (200,40) puts it at (210,50).
            offPos = transform.position - arragedPos;
        }        
    }
    public void OnDrag(PointerEventData eventData)
    {
        
        // If the screen point cannot be mapped onto the rect's plane, the object stays where it is
        // for this event.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.pressEventCamera,out arragedPos))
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
