/*
 * Lets a UI object be dragged with the pointer while keeping the offset where it was grabbed; a 2D
 * trigger contact only logs a message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Quan : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    Vector3 offPos;
    Vector3 arragedPos;
    public void OnBeginDrag(PointerEventData eventData)
    {
        // Storing the offset between the object and the grabbed point stops the object from
        // jumping to the pointer; for example, an object at (5,3,0) grabbed at (4,1,0) gives an
        // offset of (1,2,0).
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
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
        Debug.Log("碰撞发生,物体消失");
    }
}
