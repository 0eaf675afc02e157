/*
 * Builds the level select screen. Start finds the UI parts, hooks up the back button and reads the
 * save. It then places one button per opened level, with 1 to 30 on Table1 and the rest on Table2.
 * Horizontal scrolling and the page flags are turned on only for more than 30 levels. Each mouse
 * release snaps the scrolled content onto one of the two pages.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class SelectControl : MonoBehaviour
{
     Transform selbtnpos;
    GameObject sellev;
    GameObject selectbtn;
     Transform selbtnpos1;
    Transform selbtnpos2;
    Button backbtn;
    GameObject selflag;
    Image flag1on;
    Image flag1off;
    Image flag2on;
    Image flag2off;

    int lvlength;
    void Start()
    {
       
        GetUI();
        GetUIMethod();
        
        
        // Must run before _MySaveData is read below; it also makes sure the save file exists.
        SaveAndLoad.GetData();
       
        // Any count of 1 or below, including 0 or a negative value from the file, still shows one
        // level.
        if (SaveAndLoad._MySaveData._lvlength > 1)
        {
            GetSelect(SaveAndLoad._MySaveData._lvlength);
        }
        else {
            GetSelect(1);
        }
        
    }
  
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            // Snap rule on release: x in (-300, 0] snaps to page 1 at 0, and x in (-720, -300]
            // snaps to page 2 at -720. For example, -450 goes to -720. Positions outside both
            // ranges are left as they are.
            if (selbtnpos.localPosition.x <= 0 && selbtnpos.localPosition.x > -300)
            {
                selbtnpos.localPosition =new Vector2(0,0);
                flag1off.gameObject.SetActive(false);
                flag1on.gameObject.SetActive(true);
                flag2off.gameObject.SetActive(true);
                flag2on.gameObject.SetActive(false);
            }
            else if (selbtnpos.localPosition.x <= -300 && selbtnpos.localPosition.x > -720)
            {
                selbtnpos.localPosition = new Vector2(-720,0);
                flag1off.gameObject.SetActive(true);
                flag1on.gameObject.SetActive(false);
                flag2off.gameObject.SetActive(false);
                flag2on.gameObject.SetActive(true);
            }
        }

    }
    #region 获取UI
    public void GetUI()
    {
        // This is the prefab asset itself; GetSelect sets its label before each Instantiate, so
        // each copy keeps the number it had at that moment.
        selectbtn = Resources.Load("Prefabs/SelectPrefab") as GameObject;
         sellev = transform.Find("SelectLevel").gameObject;
        selbtnpos = transform.Find("SelectLevel/Viewport/Content");
        selbtnpos1 = transform.Find("SelectLevel/Viewport/Content/Table1");
        selbtnpos2 = transform.Find("SelectLevel/Viewport/Content/Table2");
        selflag = transform.Find("SelectFlag").gameObject;
        flag1on = transform.Find("SelectFlag/Flag1On").GetComponent<Image>();
        flag1off = transform.Find("SelectFlag/Flag1Off").GetComponent<Image>();
        flag2on = transform.Find("SelectFlag/Flag2On").GetComponent<Image>();
        flag2off = transform.Find("SelectFlag/Flag2Off").GetComponent<Image>();
        backbtn = transform.Find("BackBtn").GetComponent<Button>();
    }
    #endregion

    #region   获取UIMethod
    public void GetUIMethod()
    {
        // Returns to the "Start" scene.
        backbtn.GetComponent<Button>().onClick.AddListener(()=> { BackMain(); });
    }
    #endregion
    public void BackMain()
    {
        SceneManager.LoadScene("Start");
    }
    #region 获取关卡
    public void GetSelect(int length)
    {
       
        // With length 35, buttons 1 to 30 go to Table1 here and 31 to 35 go to Table2 in the next
        // loop.
        for (int i=1; i <= length && i <= 30; i++)
        {
            selectbtn.GetComponentInChildren<Text>().text = i.ToString();
            Instantiate(selectbtn, selbtnpos1);
           
           
        }

        // Levels 1-30 go on the first page and levels from 31 on on the second page.
        for (int i = 31; i <= length; i++)
        {
            selectbtn.GetComponentInChildren<Text>().text = i.ToString();
            Instantiate(selectbtn, selbtnpos2);
            

        }
        // One page is enough for 30 or fewer, so scrolling and the page flags are turned off.
        if (length > 30)
        {
            selflag.SetActive(true);
            sellev.GetComponent<ScrollRect>().horizontal = true;


        }
        else
        {
            sellev.GetComponent<ScrollRect>().horizontal = false;
            selflag.SetActive(false);
        }
    }
    #endregion

}
