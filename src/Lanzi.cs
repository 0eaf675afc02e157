/*
 * Counts 2D trigger entries and shows the running total in the Number text, starting from 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lanzi : MonoBehaviour
{
    Text num;
    int sum;
    private void Start()
    {
        sum = 0;
        num = transform.Find("Number").GetComponent<Text>();

    }

    /// <summary>
    /// Each entering collider adds one, including the same object entering again.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {
        sum++;
        num.text = sum.ToString();
        Debug.Log("碰撞发生");
    }
}
