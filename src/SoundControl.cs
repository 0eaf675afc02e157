/*
 * Switches the "Sound" AudioSource on and off with two buttons under "Sound", showing only the one
 * that matches the current state.
 */
using UnityEngine;
using UnityEngine.UI;
public class SoundControl : MonoBehaviour
{
     AudioSource sound;
     Button soundonbtn;
     Button soundoffbtn;

    // Start is called before the first frame update
    void Start()
    {
        sound = transform.Find("Sound").GetComponent<AudioSource>();
        soundonbtn = transform.Find("Sound/SoundOn").GetComponent<Button>();
        soundoffbtn = transform.Find("Sound/SoundOff").GetComponent<Button>();
        // Clicking the visible "on" button turns sound off and shows the "off" button, and
        // clicking "off" does the reverse.
        soundonbtn.GetComponent<Button>().onClick.AddListener(()=> MakeSoundOff());
        soundoffbtn.GetComponent<Button>().onClick.AddListener(()=>MakeSoundOn());

      
    }
    public void MakeSoundOn()
    {
         soundonbtn.gameObject.SetActive(true);
        soundoffbtn.gameObject.SetActive(false);
        // Play restarts the clip from the start rather than resuming where Stop left it.
        sound.GetComponent<AudioSource>().Play();
        }
    public void MakeSoundOff()
    {
        soundonbtn.gameObject.SetActive(false);
        soundoffbtn.gameObject.SetActive(true);
        sound.GetComponent<AudioSource>().Stop();
    }
}
