/*
 * Lets a UI element be dragged while it keeps its grab offset. On entering any 2D trigger, it logs
 * a message and destroys itself without reporting any result.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Wa : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    Vector3 offPos;
    Vector3 arragedPos;

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            // offPos stays fixed for the whole drag, and only arragedPos is updated in OnDrag.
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
        // The log comes before Destroy, and the object is removed at the end of the frame.
        Destroy(gameObject);
    }
}
