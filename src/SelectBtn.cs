/*
 * Level button: a click loads the scene named "Game" followed by the button's label text, so label
 * "7" loads "Game7". Pressing turns the label orange, and releasing turns it white again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
public class SelectBtn : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
    public GameObject selectprefabs;
    void Start()
    {
        selectprefabs.GetComponent<Button>().onClick.AddListener(()=> { LoadGame(); });
    }
    public void LoadGame()
    {
        string str = selectprefabs.GetComponentInChildren<Text>().text;
        // The scene name comes from the label text, so a label with no matching scene name fails
        // to load.
        SceneManager.LoadScene("Game"+str);
    }
    void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
    {
        Color32 yellow = new Color32(223, 140, 63, 255);

       transform.GetComponentInChildren<Text>().color =yellow;
        
    }
    void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
    {
        Color32 white = new Color32(255, 255, 255, 255);
        transform.GetComponentInChildren<Text>().color = white;

    }
}
