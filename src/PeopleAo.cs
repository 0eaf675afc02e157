/*
 * Counts 2D trigger entries: the first hit schedules defeat one second later, and a second hit
 * before then cancels it and reports success.
 */
using UnityEngine;
public class PeopleAo : MonoBehaviour
{
    private int sum = 0;
    private bool sucflag = false;
    private bool defflag = false;

    void Update()
    {

        // Two hits before a single Update skip the defeat branch entirely; counts above 2 match
        // neither branch.
        if (sum == 2 && sucflag == false)
        {
            sucflag = true;
            CancelInvoke();
            GetSuc();
        }
        if (sum == 1 && defflag == false)
        {
            defflag = true;
            Invoke("GetDef", 1f);
        }
    }
    private void OnTriggerEnter2D(Collider2D coll)
    {
        sum += 1;
    }

    public void GetDef()
    {
        // Once the loss is reported, a late second hit wins no more.
        sucflag = true;
        GameManager._instance.GetDef();
    }
    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }
}
