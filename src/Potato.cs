/*
 * Lets a UI element be dragged with the same grab-offset method. When any 2D trigger enters, it
 * logs a message, destroys itself and reports success.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Potato : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    Vector3 offPos;
    Vector3 arragedPos;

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
            // The new position is the fixed grab offset plus the pointer's current world point.
            transform.position = offPos + arragedPos;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {

    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("碰撞发生,物体消失");
        // Destroy takes effect only at the end of the frame, so the GetSuc call that follows still
        // runs.
        Destroy(gameObject);
        GameManager._instance.GetSuc();
    }

}
