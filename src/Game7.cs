/*
 * Runs a puzzle with a cat, a fire, a bookshelf book and an MHQ object. Clicking the book or the
 * MHQ picks that item up, and clicking the cat then shows either the opened MHQ or the book by the
 * cat. Update watches which of those two objects becomes active and reports defeat or success one
 * second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game7 : MonoBehaviour
{
    Button cat, mhq_normal, book_bookshelf;
    GameObject book_cat,fire, mhq_open;
    private bool ismhq;
    private bool isbrz;
    private bool sucflag, defflag;
    void Start()
    {
        GetUI();
        GetUIMethod();
    }

    void Update()
    {
        if (mhq_open.activeSelf && defflag == false)
        {
            defflag = true;
            // Invoke calls the method by its name, so GetDef and GetSuc must keep these names; the
            // flag stops a new call from being queued every frame.
            Invoke("GetDef", 1f);
        }else if(book_cat.activeSelf && sucflag == false)
        {
            sucflag = true;
            Invoke("GetSuc", 1f);
        }
    }

    public void GetUI()
    {
        cat = transform.Find("Cat").GetComponent<Button>();
        book_bookshelf = transform.Find("BookShelf/Book").GetComponent<Button>();
        mhq_normal = transform.Find("MHQNormal").GetComponent<Button>();
        fire = transform.Find("Fire").gameObject;
        book_cat = transform.Find("Cat/Book").gameObject;
        mhq_open = transform.Find("MHQOpen").gameObject;
    }

    public void GetUIMethod()
    {
        book_bookshelf.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetBrz();
        });

        mhq_normal.GetComponent<Button>().onClick.AddListener(() =>
        {
            GetMhq();
        });

        cat.GetComponent<Button>().onClick.AddListener(() =>
        {
            HelpCat();
        });
    }

    public void GetMhq()
    {
        mhq_normal.gameObject.SetActive(false);
        ismhq = true;
    }

    public void GetBrz()
    {
        book_bookshelf.gameObject.SetActive(false);
        isbrz = true;
    }

    public void HelpCat()
    {
        // The MHQ is checked first, so if both items were picked up the cat gets the MHQ.
        if (ismhq)
        {
            mhq_open.SetActive(true);
        }
        else if (isbrz)
        {
            book_cat.SetActive(true);
            fire.SetActive(false);
        }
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
