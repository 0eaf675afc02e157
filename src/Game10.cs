/*
 * Reads saved data at start and, when its islev10 flag is set, reports success through GameManager
 * one second later. Writelvl10 is then called on every start, after the flag has been read,
 * whether or not the flag was set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class Game10 : MonoBehaviour
{
    private void Start()
    {
        GetBtn();
        GetMethod();
        SaveAndLoad.GetData();
        Debug.Log(SaveAndLoad._MySaveData.islev10);
        if (SaveAndLoad._MySaveData.islev10 == true)
        {
            Invoke("GetSuc", 1f);
            Debug.Log("方法执行了");
        }
      
         SaveAndLoad.Writelvl10();
    }



    private void Update()
    {
       
       
    }





    #region 获取UI组件方法
    public void GetBtn()
    {
 
    }
    #endregion

    #region 按钮方法
    public void GetMethod()
    {


    }

    
    #endregion




    #region 成功判定相关
    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }
    public void GetDef()
    {
        GameManager._instance.GetDef();
    }
    #endregion

}
