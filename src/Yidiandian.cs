/*
 * Makes a UI object draggable with the pointer and destroys it on its first 2D trigger contact
 * with any collider.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Yidiandian : MonoBehaviour, IDragHandler,IBeginDragHandler, IEndDragHandler
{
    Vector3 offPos;
    Vector3 arragedPos;
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            // The offset is the object's position minus the grabbed point; OnDrag adds it back so
            // the grabbed point stays under the pointer.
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
        // Destroy takes effect at the end of the current frame, after this callback returns.
        Destroy(gameObject); 
    }
}
