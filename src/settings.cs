/*
 * Button handlers for a menu. They set a quality preset, show or hide two panels, enable the
 * loading text before the driving scene loads, quit, and open external store pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class settings : MonoBehaviour
{
    public GameObject Panel;
    public Text Load;
    public GameObject Panel2;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void Fastest()
    {
        // Each quality handler picks a preset from the QualityLevel enum rather than an index.
        QualitySettings.currentLevel = QualityLevel.Fastest;
        
    }


    public void Fast()
    {
        QualitySettings.currentLevel = QualityLevel.Fast;
       
    }

    public void Simple()
    {
        QualitySettings.currentLevel = QualityLevel.Simple;
        
    }
    /// <summary>
    /// Hides both panels at once, so closing from the graphics panel also closes the main panel.
    /// </summary>
    public void PanelKapat()
    {
        Panel.gameObject.SetActive(false);
        Panel2.gameObject.SetActive(false);
    }

    public void PanelAc()
    {
        // Opens only the main panel; Panel2 is opened separately by Grafik.
        Panel.gameObject.SetActive(true);
    }

    public void StartGame()
    {
        // The loading text is enabled just before the scene load begins.
        Load.gameObject.SetActive(true);
        Application.LoadLevel("RCCDemo Scene (With UI)");
    }

    public void Cikis()
    {
        Application.Quit();
    }

    public void Grafik()
    {
       

        Panel2.gameObject.SetActive(true);
    }

    public void Game()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
    }

    public void Game2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gametwo");
    }
}
