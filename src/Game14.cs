/*
 * Start calls two setup methods that have empty bodies, so only GetSuc and GetDef do anything, and
 * each passes a result to the GameManager singleton.
 */
using UnityEngine;

public class Game14 : MonoBehaviour
{
    void Start()
    {
        GetBtn();
        GetMethod();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void GetBtn()
    {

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
