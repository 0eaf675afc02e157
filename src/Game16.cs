/*
 * Checks the "Face/NoHappy" image on every frame. When its x leaves 20..700 or its y leaves
 * 320..960, it hides the image and reports success one second later. It also calls
 * GameManager.GetTime(21) once after the begin panel hides, and it reports failure once when the
 * timer text reads zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game16 : MonoBehaviour
{
    private Image face_nohappy;

    /// <summary>
    /// Both bounds checks share sucflag, so an exit past a corner still schedules only one GetSuc.
    /// </summary>
    bool sucflag;
    bool defflag;
    void Start()
    {
        GetUI();
        GetUIMethod();
    }

    private bool timeflag;

    // Update is called once per frame
    void Update()
    {
        if (!GameManager._instance.lvl_begin.gameObject.activeSelf && !timeflag)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }

        if (int.Parse(GameManager._instance.gettime.text) == 0 && !defflag)
        {
            defflag = true;
            GetDef();
        }

        // For example, x = 750 hides the face, sets sucflag and schedules GetSuc. On later frames
        // the face is only hidden again.
        if (face_nohappy.transform.position.x > 700 || face_nohappy.transform.position.x < 20)
        {
            face_nohappy.gameObject.SetActive(false);
            if (!sucflag)
            {
                sucflag = true;

                Invoke("GetSuc", 1f);
            }

        }
        if (face_nohappy.transform.position.y > 960 || face_nohappy.transform.position.y < 320)
        {
            face_nohappy.gameObject.SetActive(false);
            if (!sucflag)
            {

                sucflag = true;
                Invoke("GetSuc", 1f);
            }

        }
    }

    public void GetUI()
    {
        face_nohappy = transform.Find("Face/NoHappy").GetComponent<Image>();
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
