/*
 * Holds success and defeat hooks that forward to GameManager; its Start calls GetUI and
 * GetUIMethod, which have empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game9 : MonoBehaviour
{
    void Start()
    {
        GetUI();
        GetUIMethod();
    }

    void Update()
    {

    }

    public void GetUI()
    {

    }

    public void GetUIMethod()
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
