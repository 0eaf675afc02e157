/*
 * Start screen controller that looks up the child "StartBtn" and loads the "Select" scene when it
 * is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameControl : MonoBehaviour
{
    Button startbtn;
    // Start is called before the first frame update
    void Start()
    {
      
        startbtn = transform.Find("StartBtn").GetComponent<Button>();
    
        startbtn.GetComponent<Button>().onClick.AddListener(()=>StartGame());
    }

  
    public void StartGame()
    {
        SceneManager.LoadScene("Select");
    }
}
