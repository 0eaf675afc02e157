/*
 * A keypad puzzle: digit buttons build up a password text of at most seven characters, and Delete
 * and Resert shorten it or clear it. Each frame, Update starts the shared countdown once the intro
 * object is inactive. When the countdown reads 0 it shows the bomb and reports defeat half a
 * second later, and when the typed text parses to 7355608 it reports success. Start must run GetUI
 * before GetUIMethod, because the listeners are attached to the fields GetUI fills.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game2 : MonoBehaviour
{
    private GameObject mubu;

    private Text password;

    private Button one;
    private Button two;
    private Button three;
    private Button four;
    private Button five;
    private Button six;
    private Button seven;
    private Button eight;
    private Button nine;
    private Button zero;
    private Button resert;
    private Button delete;

    private GameObject boom;
    private bool sucflag = false;
    private bool defflag = false;
    private bool timeflag = false;

    void Start()
    {
        GetUI();
        GetUIMethod();
    }

    void Update()
    {
        // lvl_begin going inactive marks the end of the intro; timeflag stops GetTime(21) from
        // being called again on later frames.
        if (GameManager._instance.lvl_begin.gameObject.activeSelf == false && timeflag == false)
        {
            timeflag = true;
            GameManager._instance.GetTime(21);
        }
        // gettime.text must always hold an integer, since int.Parse throws FormatException
        // otherwise.
        if (int.Parse(GameManager._instance.gettime.text) == 0 && defflag == false)
        {
            defflag = true;
            // Invoke finds GetDef by its name, so renaming that method quietly stops the delayed
            // defeat.
            Invoke("GetDef", 0.5f);
        }
        // The length test keeps int.Parse away from an empty string, and the seven-digit cap in
        // the digit handlers keeps the value below int.MaxValue, so the parse cannot overflow.
        if (password.text.Length != 0 && int.Parse(password.text) == 7355608 && sucflag == false)
        {
            sucflag = true;
            GetSuc();
        }
    }
    public void GetUI()
    {
        // Each path must match the child hierarchy exactly: Find returns null for a missing child,
        // and the chained GetComponent then throws.
        password = transform.Find("C4/Password").GetComponent<Text>();
        boom = transform.Find("Bomb").gameObject;

        one = transform.Find("NumbBtn/1").GetComponent<Button>();
        two = transform.Find("NumbBtn/2").GetComponent<Button>();
        three = transform.Find("NumbBtn/3").GetComponent<Button>();
        four = transform.Find("NumbBtn/4").GetComponent<Button>();
        five = transform.Find("NumbBtn/5").GetComponent<Button>();
        six = transform.Find("NumbBtn/6").GetComponent<Button>();
        seven = transform.Find("NumbBtn/7").GetComponent<Button>();
        eight = transform.Find("NumbBtn/8").GetComponent<Button>();
        nine = transform.Find("NumbBtn/9").GetComponent<Button>();
        zero = transform.Find("NumbBtn/0").GetComponent<Button>();
        delete = transform.Find("NumbBtn/Delete").GetComponent<Button>();
        resert = transform.Find("NumbBtn/Resert").GetComponent<Button>();
    }
    public void GetUIMethod()
    {
        // Listeners are added, not replaced, so a second call would make every click run its
        // handler twice.
        one.GetComponent<Button>().onClick.AddListener(() => { GetNumber1(); });
        two.GetComponent<Button>().onClick.AddListener(() => { GetNumber2(); });
        three.GetComponent<Button>().onClick.AddListener(() => { GetNumber3(); });
        four.GetComponent<Button>().onClick.AddListener(() => { GetNumber4(); });
        five.GetComponent<Button>().onClick.AddListener(() => { GetNumber5(); });
        six.GetComponent<Button>().onClick.AddListener(() => { GetNumber6(); });
        seven.GetComponent<Button>().onClick.AddListener(() => { GetNumber7(); });
        eight.GetComponent<Button>().onClick.AddListener(() => { GetNumber8(); });
        nine.GetComponent<Button>().onClick.AddListener(() => { GetNumber9(); });
        zero.GetComponent<Button>().onClick.AddListener(() => { GetNumber0(); });
        delete.GetComponent<Button>().onClick.AddListener(() => { GetDelete(); });
        resert.GetComponent<Button>().onClick.AddListener(() => { GetResert(); });
    }
    #region 文本框输入数字
    /// <summary>
    /// Every digit handler appends only while the text is shorter than seven, so an eighth press is
    /// ignored; for example "735560" plus a press of 8 becomes "7355608", and any further press
    /// leaves it as it is.
    /// </summary>
    public void GetNumber1()
    {
        if (password.text.Length < 7)
        {
            // Adding an int to a string appends its decimal digit; it does not add the number.
            password.text += 1;
        }
    }
    public void GetNumber2()
    {
        if (password.text.Length < 7)
        {
            password.text += 2;
        }
    }
    public void GetNumber3()
    {
        if (password.text.Length < 7)
        {
            password.text += 3;
        }
    }
    public void GetNumber4()
    {
        if (password.text.Length < 7)
        {
            password.text += 4;
        }
    }
    public void GetNumber5()
    {
        if (password.text.Length < 7)
        {
            password.text += 5;
        }
    }
    public void GetNumber6()
    {
        if (password.text.Length < 7)
        {
            password.text += 6;
        }
    }
    public void GetNumber7()
    {
        if (password.text.Length < 7)
        {
            password.text += 7;
        }
    }
    public void GetNumber8()
    {
        if (password.text.Length < 7)
        {
            password.text += 8;
        }
    }
    public void GetNumber9()
    {
        if (password.text.Length < 7)
        {
            password.text += 9;
        }
    }
    public void GetNumber0()
    {
        if (password.text.Length < 7)
        {
            password.text += 0;
        }
    }
    #endregion

    #region 文本框删除内容
    //清空文本框
    public void GetResert()
    {
        Debug.Log(2);
        // An empty text makes the success check in Update skip parsing on the next frame.
        password.text = "";
    }
    //删除最后一位字符
    public void GetDelete()
    {
        Debug.Log(1);
        //截取字符串，[0，字符长度-1]
        if (password.text.Length > 0)
        {
            // Example: "7355" becomes "735"; the length guard keeps the Substring length from
            // reaching -1 on an empty text, which would throw.
            password.text = password.text.Substring(0, password.text.Length - 1);
        }
    }
    #endregion


    public void GetSuc()
    {
        GameManager._instance.GetSuc();
    }
    public void GetDef()
    {
        boom.SetActive(true);
        GameManager._instance.GetDef();
    }
}
