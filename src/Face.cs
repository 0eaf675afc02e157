/*
 * When any 2D trigger enters, shows the child "Pa" image and reports failure to GameManager one
 * second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Face : MonoBehaviour
{
    private Image pa;
    void Start()
    {
        pa = transform.Find("Pa").GetComponent<Image>();
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        pa.gameObject.SetActive(true);
        Invoke("GetDef", 1f);
    }

    public void GetDef()
    {
        GameManager._instance.GetDef();
    }
}
