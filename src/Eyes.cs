/*
 * When any 2D trigger enters, swaps the sibling no-glasses image for the with-glasses image, then
 * reports success to GameManager one second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Eyes : MonoBehaviour
{
    private Image glasses_hava;
    private Image glasses_no;
    void Start()
    {
        glasses_no = transform.parent.Find("NoGlasses").GetComponent<Image>();
        glasses_hava = transform.parent.Find("HaveGlasses").GetComponent<Image>();
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        glasses_no.gameObject.SetActive(false);
        glasses_hava.gameObject.SetActive(true);
        // Invoke finds GetSuc by its name, so renaming that method breaks this delayed call.
        Invoke("GetSuc", 1f);
    }

    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }
}
