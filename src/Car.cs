/*
 * Reports a 2D trigger contact to the shared GameManager: contact with Mianhua, PVC or Tie counts
 * as defeat, and contact with Title2 counts as success.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Car : MonoBehaviour
{
    public GameObject Def, Suc;
    private void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("碰撞发生");
        Debug.Log(coll.name); 
        // Matching is by exact GameObject name, so renaming those scene objects changes the
        // outcome, and any other name does nothing.
        if(coll.name == "Mianhua" || coll.name == "PVC" || coll.name == "Tie")
        {
            GameManager._instance.GetDef();
        }else if(coll.name == "Title2")
        {
            GameManager._instance.GetSuc();
        }
    }
}
