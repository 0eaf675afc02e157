/*
 * A slider puzzle: clicking the tower-off button reveals a slider. When Update sees the slider
 * value at 1, it swaps the off button for the on image and reports success after a second. Update
 * also starts the shared countdown once the intro object is inactive, and reports defeat half a
 * second after the countdown reads 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game21 : MonoBehaviour
{
    private Button soundbtn;
    private Image soundon;
    private Slider soundslider;

    private bool sucflag = false;
    private bool defflag = false;
    private bool timeflag = false;

    void Start()
    {
        GetBtn();
        GetMethod();
    }

    void Update()
    {
        // The test is exact equality with 1, so the slider itself has to reach that value.
        if (soundslider.value == 1 && sucflag == false)
        {
            sucflag = true;
            soundbtn.gameObject.SetActive(false);
            soundon.gameObject.SetActive(true);
            Invoke("GetSuc", 1);
        }
        if (GameManager._instance.lvl_begin.gameObject.activeSelf == false && timeflag == false)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }
        if (int.Parse(GameManager._instance.gettime.text) == 0 && defflag == false)
        {
            defflag = true;
            Invoke("GetDef", 0.5f);
        }
    }

    public void GetBtn()
    {
        soundbtn = transform.Find("Sound/SoundTowerOff").GetComponent<Button>();
        soundon = transform.Find("Sound/SoundTowerOn").GetComponent<Image>();
        soundslider = transform.Find("Sound/SoundSlider").GetComponent<Slider>();
    }

    public void GetMethod()
    {
        soundbtn.GetComponent<Button>().onClick.AddListener(() => { OpenSoundSlider(); });
    }

    public void OpenSoundSlider()
    {
        soundslider.gameObject.SetActive(true);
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
