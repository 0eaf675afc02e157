/*
 * Finishes the wolf level when something enters this trigger while the Axe image shows the AxeFire
 * sprite. It then hides the axe and this object, shows the WAndPPAtk sibling, and reports success
 * after one second.
 */
using UnityEngine;
using UnityEngine.UI;

public class WolfAndPeople : MonoBehaviour
{
    Image patkw, axe, axe_fire;
    bool sucflag, defflag;

    void Start()
    {
        patkw = transform.parent.Find("WAndPPAtk").GetComponent<Image>();
        axe = transform.parent.parent.Find("Axe").GetComponent<Image>();
        axe_fire = transform.parent.parent.Find("Axe/AxeFire").GetComponent<Image>();
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        // A lit axe is recognised only by sprite equality, which depends on Fire having copied
        // AxeFire's sprite onto Axe. Any collider passes the check, and sucflag keeps the success
        // to once.
        if (!sucflag && axe.sprite == axe_fire.sprite)
        {
            axe.gameObject.SetActive(false);
            gameObject.SetActive(false);
            patkw.gameObject.SetActive(true);
            sucflag = true;
            Invoke("GetSuc", 1f);
        }
    }

    public void GetDef()
    {
        GameManager._instance.GetDef();
    }

    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }
}
