using UnityEngine;
using UnityEngine.UI;
public class YBTJBQ : MonoBehaviour
{
    GameObject wxdyqbtn;
    // Start is called before the first frame update
    void Start()
    {
        // The sibling must be named WXDYQ under the same parent, or the trigger handler has
        // nothing to show.
        wxdyqbtn = transform.parent.Find("WXDYQ").gameObject;
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        // Any overlap swaps this object for the winning button.
        wxdyqbtn.SetActive(true);
        gameObject.SetActive(false);
    }
}
