/*
 * Shows the time since the level loaded as zero-padded minutes and seconds text, rebuilt each
 * frame from Unity's level clock; minutes is the only value carried between frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

    public Text minutesText;
    public Text secondesText;
    public int minutes;
    public int secondes;
    public float timerStart;
    public float floatSecondes;

    // Use this for initialization
    void Start () {
        floatSecondes = 0;
        minutes = 0;
        secondes = 0;

    }

  void Awake(){
    minutes = 0;
    secondes = 0;
    floatSecondes = 0;
  }

    // Update is called once per frame
    void Update () {
        floatSecondes = Time.timeSinceLevelLoad;
        // Seconds are whatever remains after the minutes already counted. At 61.4 s with minutes 0
        // this gives 61, which the check below turns into 0 and minutes 1, and the next frame then
        // gives 1.
        secondes = (int)floatSecondes - (60 * minutes);

        if (secondes >= 60) {
            secondes = 0;
            minutes++;
        }

        if (minutes < 1)
        {
            minutesText.GetComponent<Text>().text = "00 :";
        } else if (minutes < 10){
            minutesText.GetComponent<Text>().text = "0" + minutes + " :";
        } else if (minutes >= 10){
            minutesText.GetComponent<Text>().text = "" + minutes + " :";
        }

        if (secondes < 1)
        {
            secondesText.GetComponent<Text>().text = "00";
        }
        else if (secondes < 10)
        {
            secondesText.GetComponent<Text>().text = "0" + secondes;
        }
        else if (secondes >= 10)
        {
            secondesText.GetComponent<Text>().text = "" + secondes;
        }
    }
}
