/*
 * Start looks up the Red, Green, Blue and Yellow images under Select. GetSuc and GetDef forward a
 * result to the shared GameManager instance. Nothing in the class calls GetSuc or GetDef itself.
 */
using UnityEngine;
using UnityEngine.UI;

/********头发颜色********
更新时间:4/28日
更新内容:修改剧情方向
*/
public class Game5 : MonoBehaviour
{
    private Image red, blue, green, yellow;

    private bool issuc = false;
    private bool isdef = false;

    private void Start()
    {
        GetBtn();
        GetMethod();
    }

    private void Update()
    {

    }

    public void GetBtn()
    {
        // Each child must exist with an Image component, or Start throws.
        red = transform.Find("Select/Red").GetComponent<Image>();
        green = transform.Find("Select/Green").GetComponent<Image>();
        blue = transform.Find("Select/Blue").GetComponent<Image>();
        yellow = transform.Find("Select/Yellow").GetComponent<Image>();
    }

    public void GetMethod()
    {
        
    }

    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }

    public void GetDef()
    {
        GameManager._instance.GetDef();
    }
}
