/*
 * Runs an eating mini-game in which tapping any pineapple plays the eat animation and shrinks the
 * tiao scrollbar. The scrollbar's size decides which pineapple image is shown, and reaching zero
 * ends the level in success. Update also starts a 21-second countdown once the level intro object
 * hides, and reports a loss half a second after the displayed time reaches 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Game3 : MonoBehaviour
{
  
    private Animator people;
    private GameObject pineapple_eighteen;
    private GameObject pineapple_twelve;
    private GameObject pineapple_six;
    private GameObject tiao;
    private bool sucflag;
    private bool defflag;
    /// <summary>
    /// These one-shot guards make sure Update starts the timer once and reports a result once, even
    /// though it runs every frame.
    /// </summary>
    private bool timeflag;
    // Start is called before the first frame update
    void Start()
    {
        GetUI();
        GetUIMethod();
    }
    void Update()
    {
        if (!GameManager._instance.lvl_begin.gameObject.activeSelf && !timeflag)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }
        // The countdown text must always parse as an integer, or int.Parse throws here.
        if (int.Parse(GameManager._instance.gettime.text) == 0 && !defflag)
        {
            defflag = true;
            Invoke("GetDef", .5f);
        }
        // Scrollbar size is clamped to 0–1, so repeated 0.04 cuts eventually land exactly on 0.
        if(tiao.GetComponent<Scrollbar>().size == 0 && !sucflag)
        {
            sucflag = true;
            pineapple_six.SetActive(false);
            GetSuc();
        }
        else if(tiao.GetComponent<Scrollbar>().size <= 0.28)
        {
            pineapple_twelve.SetActive(false);
            pineapple_six.SetActive(true); 
        }
        else if(tiao.GetComponent<Scrollbar>().size <= 0.68 && tiao.GetComponent<Scrollbar>().size >= 0.29)
        {
            pineapple_eighteen.SetActive(false);
            pineapple_twelve.SetActive(true);
        }
       
    }
    public void GetUI()
    {
        people = transform.Find("People").GetComponent<Animator>();
        pineapple_eighteen = transform.Find("Pineapple").gameObject;
        pineapple_twelve = transform.Find("Pineapple2").gameObject;
        pineapple_six = transform.Find("Pineapple3").gameObject;
        tiao = transform.Find("tiao").gameObject;
    }
    public void GetUIMethod()
    {
        pineapple_eighteen.GetComponent<Button>().onClick.AddListener(() => { EatPine(); });
        pineapple_twelve.GetComponent<Button>().onClick.AddListener(() => { EatPine(); });
        pineapple_six.GetComponent<Button>().onClick.AddListener(() => { EatPine(); });
    }
    public void EatPine()
    {
        people.Play("Eat");
        tiao.GetComponent<Scrollbar>().size -= .04f;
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
