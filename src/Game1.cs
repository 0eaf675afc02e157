/*
 * Drives one level: a scrollable curtain hides itself once scrolled far enough, and three buttons
 * swap which person image is visible. Taking the clown hides the clown button, and
 * MirrorNormalMethod checks that before it turns the mirror. MirrorClownMethod then shows the
 * mirrored person and reports success through GameManager half a second later. GetUI must run
 * before GetUIMethod because the listeners are attached to the fields GetUI fills.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
public class Game1 : MonoBehaviour
{
    GameObject mubu;
    Button clown;
    Button mirror_normal;
    Button mirror_clown;
    Image people_normal;
    Image people_getclown;
    Image people_mirror;
    private void Start()
    {
        GetUI();
        GetUIMethod();

    }
    /// <summary>
    /// Runs every frame: once the curtain's content has been dragged left past -319 (for example to
    /// x = -320), the whole curtain object is deactivated.
    /// </summary>
    private void Update()
    {
        if (mubu.transform.Find("Viewport/Content").localPosition.x < -319)
        {
            mubu.SetActive(false);
        }
    }
    #region 获取UI组件
    public void GetUI()
    {
        mubu = transform.Find("MuBu").gameObject;
        clown = transform.Find("Clown").GetComponent<Button>();
        mirror_normal = transform.Find("MirrorNormal").GetComponent<Button>();
        mirror_clown = transform.Find("MirrorClown").GetComponent<Button>();
        people_normal = transform.Find("PeopleNormal").GetComponent<Image>();
        people_getclown = transform.Find("PeopleClown").GetComponent<Image>();
        people_mirror = transform.Find("PeopleMirror").GetComponent<Image>();
    }
    #endregion
    #region 按钮方法 
    public void GetUIMethod()
    {
        clown.GetComponent<Button>().onClick.AddListener(() =>
                 {
                     ClownMethod();
                 }
                  );
        mirror_normal.GetComponent<Button>().onClick.AddListener(() =>
                 {
                     MirrorNormalMethod();
                 }
                  );
        mirror_clown.GetComponent<Button>().onClick.AddListener(() =>
                 {
                     MirrorClownMethod();
                 }
                  );
    }
    #endregion
    #region 按钮判定相关方法
    /// <summary>
    /// Hiding the clown button here is what MirrorNormalMethod later reads as the clown having been
    /// taken.
    /// </summary>
    public void ClownMethod()
    {
        clown.gameObject.SetActive(false);
        people_normal.gameObject.SetActive(false);
        people_getclown.gameObject.SetActive(true);
    }
    public void MirrorNormalMethod()
    {
        // The normal mirror turns into the clown mirror, and the mirror result and success follow,
        // only after the clown was taken.
        if (!clown.gameObject.activeSelf)
        {
            mirror_normal.gameObject.SetActive(false);
            mirror_clown.gameObject.SetActive(true);
            MirrorClownMethod();
        }
    }

    public void MirrorClownMethod()
    {
        people_getclown.gameObject.SetActive(false);
        people_mirror.gameObject.SetActive(true);
        // Invoke finds the method by its name string, so renaming GetSuc would stop the success
        // call without any compile error.
        Invoke("GetSuc", 0.5f);
        
    }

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
