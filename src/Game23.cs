using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level shell with only the result hooks filled in.
/// </summary>
public class Game23 : MonoBehaviour
{

    // Start is called before the first frame update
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
