/*
 * Start calls GetBtn and GetMethod, but the only methods that do work are GetSuc and GetDef, which
 * forward a result to the shared GameManager instance.
 */
using UnityEngine;
using UnityEngine.UI;

/********健忘(遗/遗)********
 * 
 * 3/25日更新, 选项整合为1个,用新选择题方式
 */
public class Game45 : MonoBehaviour
{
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
        
    }

    public void GetMethod()
    {
        
    }

    public void BGbtnMethod()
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
