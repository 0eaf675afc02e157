/*
 * A hold-to-win level. Pressing on this image schedules the ten enemies to fall one per second. On
 * release, the level is won if every enemy's defeated image is showing. Otherwise the pending
 * defeats are cancelled, MrYe's defeated image replaces this one, and a loss is reported one
 * second later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MrYe : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
    /// <summary>
    /// Each enemy N has an ATK image, shown while it still stands, and a GG image, shown once it
    /// falls. A defeat swaps the first for the second.
    /// </summary>
    Image epeople1_atk, epeople2_atk, epeople3_atk, epeople4_atk, epeople5_atk;
    Image epeople6_atk, epeople7_atk, epeople8_atk, epeople9_atk, epeople10_atk;
    Image epeople1_gg, epeople2_gg, epeople3_gg, epeople4_gg, epeople5_gg;
    Image epeople6_gg, epeople7_gg, epeople8_gg, epeople9_gg, epeople10_gg;
    /// <summary>
    /// ye_atk is the Image on this object itself. ye_gg is the sibling MrYeGG, shown when the hold
    /// fails.
    /// </summary>
    Image ye_atk, ye_gg;
    bool defflag, timeflag, isDown;

    void Start()
    {
        // References are resolved once at Start, and the pointer handlers depend on it having run.
        GetUI();
    }

    public void GetUI()
    {
        ye_atk = transform.GetComponent<Image>();
        ye_gg = transform.parent.Find("MrYeGG").GetComponent<Image>();

        // Enemy paths are resolved from this object's grandparent, so Enemy must be a child of
        // that object.
        epeople1_atk = transform.parent.parent.Find("Enemy/EPeople1/EPeople1ATK").GetComponent<Image>();
        epeople2_atk = transform.parent.parent.Find("Enemy/EPeople2/EPeople2ATK").GetComponent<Image>();
        epeople3_atk = transform.parent.parent.Find("Enemy/EPeople3/EPeople3ATK").GetComponent<Image>();
        epeople4_atk = transform.parent.parent.Find("Enemy/EPeople4/EPeople4ATK").GetComponent<Image>();
        epeople5_atk = transform.parent.parent.Find("Enemy/EPeople5/EPeople5ATK").GetComponent<Image>();
        epeople6_atk = transform.parent.parent.Find("Enemy/EPeople6/EPeople6ATK").GetComponent<Image>();
        epeople7_atk = transform.parent.parent.Find("Enemy/EPeople7/EPeople7ATK").GetComponent<Image>();
        epeople8_atk = transform.parent.parent.Find("Enemy/EPeople8/EPeople8ATK").GetComponent<Image>();
        epeople9_atk = transform.parent.parent.Find("Enemy/EPeople9/EPeople9ATK").GetComponent<Image>();
        epeople10_atk = transform.parent.parent.Find("Enemy/EPeople10/EPeople10ATK").GetComponent<Image>();

        epeople1_gg = transform.parent.parent.Find("Enemy/EPeople1/EPeople1GG").GetComponent<Image>();
        epeople2_gg = transform.parent.parent.Find("Enemy/EPeople2/EPeople2GG").GetComponent<Image>();
        epeople3_gg = transform.parent.parent.Find("Enemy/EPeople3/EPeople3GG").GetComponent<Image>();
        epeople4_gg = transform.parent.parent.Find("Enemy/EPeople4/EPeople4GG").GetComponent<Image>();
        epeople5_gg = transform.parent.parent.Find("Enemy/EPeople5/EPeople5GG").GetComponent<Image>();
        epeople6_gg = transform.parent.parent.Find("Enemy/EPeople6/EPeople6GG").GetComponent<Image>();
        epeople7_gg = transform.parent.parent.Find("Enemy/EPeople7/EPeople7GG").GetComponent<Image>();
        epeople8_gg = transform.parent.parent.Find("Enemy/EPeople8/EPeople8GG").GetComponent<Image>();
        epeople9_gg = transform.parent.parent.Find("Enemy/EPeople9/EPeople9GG").GetComponent<Image>();
        epeople10_gg = transform.parent.parent.Find("Enemy/EPeople10/EPeople10GG").GetComponent<Image>();
    }

    /// <summary>
    /// PeopleAtkEnemy1 to PeopleAtkEnemy10 are called only by string name through Invoke. Renaming
    /// one without changing its string stops that enemy from falling.
    /// </summary>
    public void PeopleAtkEnemy1()
    {
        epeople1_atk.gameObject.SetActive(false);
        epeople1_gg.gameObject.SetActive(true);
    }

    public void PeopleAtkEnemy2()
    {
        epeople2_atk.gameObject.SetActive(false);
        epeople2_gg.gameObject.SetActive(true);
    }

    public void PeopleAtkEnemy3()
    {
        epeople3_atk.gameObject.SetActive(false);
        epeople3_gg.gameObject.SetActive(true);
    }

    public void PeopleAtkEnemy4()
    {
        epeople4_atk.gameObject.SetActive(false);
        epeople4_gg.gameObject.SetActive(true);
    }

    public void PeopleAtkEnemy5()
    {
        epeople5_atk.gameObject.SetActive(false);
        epeople5_gg.gameObject.SetActive(true);
    }

    public void PeopleAtkEnemy6()
    {
        epeople6_atk.gameObject.SetActive(false);
        epeople6_gg.gameObject.SetActive(true);
    }

    public void PeopleAtkEnemy7()
    {
        epeople7_atk.gameObject.SetActive(false);
        epeople7_gg.gameObject.SetActive(true);
    }

    public void PeopleAtkEnemy8()
    {
        epeople8_atk.gameObject.SetActive(false);
        epeople8_gg.gameObject.SetActive(true);
    }

    public void PeopleAtkEnemy9()
    {
        epeople9_atk.gameObject.SetActive(false);
        epeople9_gg.gameObject.SetActive(true);
    }

    public void PeopleAtkEnemy10()
    {
        epeople10_atk.gameObject.SetActive(false);
        epeople10_gg.gameObject.SetActive(true);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // One press schedules enemy N to fall at N seconds, so all ten are down only after the
        // pointer has been held for 10 seconds. Example: a release at 6.5 seconds leaves enemies 7
        // to 10 standing, and the hold fails.
        Invoke("PeopleAtkEnemy1", 1f);
        Invoke("PeopleAtkEnemy2", 2f);
        Invoke("PeopleAtkEnemy3", 3f);
        Invoke("PeopleAtkEnemy4", 4f);
        Invoke("PeopleAtkEnemy5", 5f);
        Invoke("PeopleAtkEnemy6", 6f);
        Invoke("PeopleAtkEnemy7", 7f);
        Invoke("PeopleAtkEnemy8", 8f);
        Invoke("PeopleAtkEnemy9", 9f);
        Invoke("PeopleAtkEnemy10", 10f);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Success is judged from the scene at the moment of release: all ten GG images must be
        // active. By then nothing is pending, since the last defeat fires at 10 seconds.
        if (epeople1_gg.gameObject.activeSelf && epeople2_gg.gameObject.activeSelf && epeople3_gg.gameObject.activeSelf
            && epeople4_gg.gameObject.activeSelf && epeople5_gg.gameObject.activeSelf && epeople6_gg.gameObject.activeSelf
            && epeople7_gg.gameObject.activeSelf && epeople8_gg.gameObject.activeSelf && epeople9_gg.gameObject.activeSelf
            && epeople10_gg.gameObject.activeSelf)
        {
            GameManager._instance.GetSuc();
        }
        else
        {
            // CancelInvoke drops every pending call on this component, which means the enemies not
            // yet defeated. It has to run before GetDef is scheduled, or that call would be
            // cancelled too.
            CancelInvoke();
            // This hides the GameObject that carries this component and shows the defeated MrYe
            // sibling.
            ye_atk.gameObject.SetActive(false);
            ye_gg.gameObject.SetActive(true);
            Invoke("GetDef", 1f);
        }
    }

    public void OnPointerExit(PointerEventData eventData) { }

    public void GetDef()
    {
        GameManager._instance.GetDef();
    }
}
