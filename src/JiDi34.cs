/*
 * Reports level success whenever any 2D trigger contact begins here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class JiDi34 : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D coll)
    {
        GameManager._instance.GetSuc();
    }
}
