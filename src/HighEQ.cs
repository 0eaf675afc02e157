/*
 * Drags this UI object with the pointer while keeping the grab point under it: the drag start
 * stores the offset from the pointer's world point to the object, and each drag event adds that
 * offset to the new world point.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;


/// <summary>
/// Example: object at (100, 200, 0) and pointer at (110, 190, 0) give offPos (-10, 10, 0); moving
/// the pointer to (150, 190, 0) puts the object at (140, 200, 0). If a conversion fails, the offset
/// or position is left unchanged.
/// </summary>
public class HighEQ : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    //图片起始位置坐标
    Vector3 offPos;

    //存储图片当前位置坐标
    Vector3 arragedPos;


    //拖动开始时执行(起始位置)
    public void OnBeginDrag(PointerEventData eventData)
    {
        //将手指在摄像机下的坐标转为世界坐标
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle
                (transform.GetComponent<RectTransform>(),
                eventData.position,
                eventData.enterEventCamera,
                out arragedPos))
        {
            //求出图片起始位置坐标
            offPos = transform.position - arragedPos;
        }

    }

    //拖动过程中执行(更改图片位置)
    public void OnDrag(PointerEventData eventData)
    {
        //将手指在摄像机下的坐标转为世界坐标
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle
                (transform.GetComponent<RectTransform>(),
                eventData.position,
                eventData.pressEventCamera,
                out arragedPos))
        {
            //位置为起始位置+当前位置
            transform.position = offPos + arragedPos;
        }
    }
    //拖动结束时执行(什么都不做)
    public void OnEndDrag(PointerEventData eventData)
    {

    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
    }
}
