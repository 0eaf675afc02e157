/*
 * Drags a UI element while keeping the pointer's grab offset, and destroys it when it overlaps a
 * trigger collider named PeopleOn. The drag math matches the other drag scripts: OnBeginDrag
 * records the offset between the element and the pointer hit, and OnDrag adds it back.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/*******小脸拖拽 ******
 * 更新时间:3/25
 * 更新内容:问题小脸, 使用固定鼠标点发生判断
 */
public class Face1 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    private Vector3 offPos, arragedPos;

    public void OnBeginDrag(PointerEventData eventData)
    {
        // If the screen point misses the rect's plane, offPos keeps its last value, which is zero
        // before the first drag.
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

    private void OnTriggerEnter2D(Collider2D coll)
    {
        // Matches the collider's GameObject name exactly; any other overlap leaves the element in
        // place.
        if(coll.name == "PeopleOn")
        {
            Debug.Log("碰撞发生,物体消失");
            Destroy(gameObject);
        }
    }
}
