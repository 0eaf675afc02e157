/*
 * Reports success to GameManager whenever any 2D collider enters this trigger.
 */
using UnityEngine;

public class GetSuc : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D coll)
    {
        GameManager._instance.GetSuc();
    }
}
