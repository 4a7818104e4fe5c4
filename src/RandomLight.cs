/*
 * Gives the assigned light one of six colors, picked at random once when the object starts;
 * nothing here changes it afterward.
 */
using UnityEngine;

public class RandomLight : MonoBehaviour {

    public Light lt;

    public int randomColor;
    // Use this for initialization
    void Start () {
        // The integer overload excludes the upper bound, so this yields 1 through 6, and each
        // value matches exactly one branch below.
        randomColor = Random.Range(1, 7);

        if (randomColor == 1) {
            lt.color = Color.yellow;
        }
        else if (randomColor == 2)
        {
            lt.color = Color.blue;
        }
        else if (randomColor == 3)
        {
            lt.color = Color.red;
        }
        else if (randomColor == 4)
        {
            lt.color = Color.white;
        }
        else if (randomColor == 5)
        {
            lt.color = Color.green;
        }
        else if (randomColor == 6)
        {
            lt.color = Color.cyan;
        }
    }

    // Update is called once per frame
    void Update () {

    }

}
