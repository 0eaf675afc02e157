/*
 * Shows the Cartoon_TobeContinued image the first time a 2D trigger collider enters, then reports
 * success to GameManager one second later. Start must cache the image before any trigger arrives.
 */
using UnityEngine;
using UnityEngine.UI;
public class Cartoon42 : MonoBehaviour
{
    Image cartoon_tobec;
    bool sucflag;
    private void Start()
    {
        cartoon_tobec = transform.Find("Cartoon_TobeContinued").GetComponent<Image>();
    }
    private void OnTriggerEnter2D(Collider2D coll)
    {
        // sucflag keeps further trigger entries from scheduling another GetSuc.
        if (sucflag) return;
        sucflag = true;
        cartoon_tobec.gameObject.SetActive(true);
        // Invoke looks the method up by its name string, so renaming GetSuc silently stops the
        // delayed success.
        Invoke("GetSuc", 1);
    }
    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }
}
