/*
 * Drags a UI element while keeping the pointer's grab offset, and destroys it on overlap with a
 * trigger collider named FaceON. OnBeginDrag records the offset between the element and the
 * pointer's world hit, and OnDrag adds that offset to each new hit.
 */
using UnityEngine;
using UnityEngine.EventSystems;


/******* 水拖拽 ******
 * 更新时间:3/25
 * 更新内容:水拖拽
 */
public class Water : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    private Vector3 offPos, arragedPos;

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            offPos = transform.position - arragedPos;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Uses pressEventCamera here but enterEventCamera in OnBeginDrag; if they differ, the
        // offset and the new position come from different cameras.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(GetComponent<RectTransform>(), eventData.position, eventData.pressEventCamera, out arragedPos))
        {
            transform.position = offPos + arragedPos;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.name == "FaceON")
        {
            Debug.Log("碰撞发生,物体消失");
            // Destroy takes effect at the end of the frame, so other triggers in this step can
            // still see this object.
            Destroy(gameObject);
        }
    }
}
