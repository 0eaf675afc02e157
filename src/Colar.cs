/*
 * Drags a UI element with the pointer and removes it on its first 2D trigger contact, whatever it
 * touches. OnBeginDrag stores the offset between the element and the pointer's world hit point,
 * and OnDrag reapplies that offset every move.
 */
using UnityEngine;
using UnityEngine.EventSystems;


/******* 小钥匙拖拽 ******
 * 更新时间:4/28
 * 更新内容:钥匙拖拽
 */
public class Colar : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    private Vector3 offPos, arragedPos;

    /// <summary>
    /// Example: element at (5,0,0), pointer hits (3,0,0), so offPos is (2,0,0); a later hit at
    /// (4,1,0) puts the element at (6,1,0), keeping the grab point under the pointer.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out arragedPos))
        {
            offPos = transform.position - arragedPos;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(GetComponent<RectTransform>(), eventData.position, eventData.pressEventCamera, out arragedPos))
        {
            transform.position = offPos + arragedPos;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
    }

    /// <summary>
    /// Fires for any collider, with no name check, so the first overlap of any kind destroys the
    /// element.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {

        Debug.Log("碰撞发生,物体消失");
        Destroy(gameObject);

    }
}
