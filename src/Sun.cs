/*
 * Lets a UI element be dragged while keeping the grab point under the pointer, and destroys the
 * element when any 2D trigger collider enters it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Sun : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    Vector3 offPos, arragedPos;
    public void OnBeginDrag(PointerEventData eventData)
    {
        if(RectTransformUtility.ScreenPointToWorldPointInRectangle
            (transform.GetComponent<RectTransform>(),eventData.position,eventData.pressEventCamera,out arragedPos))
        {
            // offPos stores the grab offset from the pointer to the object. OnDrag adds it back so
            // the object moves without snapping its pivot to the pointer.
            offPos = transform.position - arragedPos;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        // If the screen point cannot be projected onto the rectangle's plane, the object stays
        // where it is for that event.
        if(RectTransformUtility.ScreenPointToWorldPointInRectangle
            (transform.GetComponent<RectTransform>(),eventData.position,eventData.pressEventCamera,out arragedPos))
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
