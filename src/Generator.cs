/*
 * On any 2D trigger entry, logs messages including the collider's name and reports success
 * immediately.
 */
using UnityEngine;

public class Generator : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("碰撞发生");
        Debug.Log(coll.name);
        GameManager._instance.GetSuc();
    }
    
}
