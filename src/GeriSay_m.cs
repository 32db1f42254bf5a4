/*
 * Counts down from 60 seconds and shows the rounded time left each frame. Once the time drops
 * below zero it loads "OldCar(Touch)", and Escape quits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class GeriSayım : MonoBehaviour {

    public Text text;
    private float timeLeft = 60.0f;

    void Update()
    {
        // The countdown keeps going below zero, so the load call repeats every frame until the
        // scene changes.
        timeLeft -= Time.deltaTime;
        text.text = "Time Left:" + Mathf.Round(timeLeft);
        if (timeLeft < 0)
        {
          Application.LoadLevel("OldCar(Touch)");
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
           Application.Quit();
        }
}

}
