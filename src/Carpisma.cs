/*
 * Keeps a score that persists between runs and reacts to the trigger zones this object enters. The
 * score lives in the static field puan. Start reads it from the PlayerPrefs key "puan", and Update
 * shows and saves it every frame. It changes when the object touches a "zemin" trigger or when one
 * of the handlers D1buton–D9buton runs. Entering an An trigger hides all nine A objects and
 * reveals the B, C and D objects with the same index. Entering a Dn trigger opens panel Dn.
 * Escape, Restart and every D handler load scene "2".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;



public class Carpisma : MonoBehaviour {
    /// <summary>
    /// Label that Update rewrites every frame with the current score.
    /// </summary>
    public Text DisplayScore;
	/// <summary>
	/// Static, so one value is shared by all Carpisma instances and survives scene loads. Start
	/// still overwrites it with the saved value, so PlayerPrefs decides the score whenever a scene
	/// begins.
	/// </summary>
	public static int puan = 0;

	public Text Load;
    /// <summary>
    /// A1–A9 are hidden together as soon as any An trigger is entered. Nothing in this class turns
    /// them back on, so they stay hidden until a scene is loaded again.
    /// </summary>
    public GameObject A1;
    public GameObject A2;
    public GameObject A3;
    public GameObject A4;
    public GameObject A5;
    public GameObject A6;
    public GameObject A7;
    public GameObject A8;
    public GameObject A9;

    /// <summary>
    /// Bn, Cn and Dn are switched on only by entering trigger An with the same number. They are
    /// never switched off here.
    /// </summary>
    public GameObject B1;
    public GameObject B2;
    public GameObject B3;
    public GameObject B4;
    public GameObject B5;
    public GameObject B6;
    public GameObject B7;
    public GameObject B8;
    public GameObject B9;

    public GameObject C1;
    public GameObject C2;
    public GameObject C3;
    public GameObject C4;
    public GameObject C5;
    public GameObject C6;
    public GameObject C7;
    public GameObject C8;
    public GameObject C9;

    public GameObject D1;
    public GameObject D2;
    public GameObject D3;
    public GameObject D4;
    public GameObject D5;
    public GameObject D6;
    public GameObject D7;
    public GameObject D8;
    public GameObject D9;


    /// <summary>
    /// Panel Dn is opened only by entering a trigger tagged Dn, and nothing in this class closes
    /// it.
    /// </summary>
    public GameObject D1panel;
    public GameObject D2panel;
    public GameObject D3panel;
    public GameObject D4panel;
    public GameObject D5panel;
    public GameObject D6panel;
    public GameObject D7panel;
    public GameObject D8panel;
    public GameObject D9panel;

    

    void Start () {
    	
		// GetInt returns 0 when the key has never been saved, so a first run starts from zero.
		puan = PlayerPrefs.GetInt("puan");
       
	}
	
	// Update is called once per frame
	void Update () {


        // Concatenating with an empty string turns the int into display text.
        DisplayScore.text = string.Empty + puan;
		// Saving every frame keeps the stored key equal to puan. Any write to the public static
		// field is therefore persisted within one frame.
		PlayerPrefs.SetInt("puan", puan);
       
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape leaves for scene "2" without changing the score, which this frame's save
            // already holds.
            Application.LoadLevel("2");
        }
      
    }
    /// <summary>
    /// Runs when this object's collider enters a trigger. Only the tag of the other collider picks
    /// the effect, and tags not listed here do nothing.
    /// </summary>
    void OnTriggerEnter (Collider col)
	{
		switch (col.tag)
		{
            // There is no lower bound, so a score of 100 becomes -150 and is stored as such.
            case "zemin":
                puan -= 250;
                // Saved at once, not left to Update, because the next step reloads the driving
                // scene.
                PlayerPrefs.SetInt("puan", puan);
                Application.LoadLevel("RCCDemo Scene (With UI)");
                break;

            // Each An case hides the whole A set first and then reveals the objects with the same
            // index. For example, A4 shows B4, C4 and D4.
            case "A1":
       
                A1.gameObject.SetActive(false);
                A2.gameObject.SetActive(false);
                A3.gameObject.SetActive(false);
                A4.gameObject.SetActive(false);
                A5.gameObject.SetActive(false);
                A6.gameObject.SetActive(false);
                A7.gameObject.SetActive(false);
                A8.gameObject.SetActive(false);
                A9.gameObject.SetActive(false);

                B1.gameObject.SetActive(true);
                C1.gameObject.SetActive(true);
                D1.gameObject.SetActive(true);
                break;

               

                        

            case "A2":
                A1.gameObject.SetActive(false);
                A2.gameObject.SetActive(false);
                A3.gameObject.SetActive(false);
                A4.gameObject.SetActive(false);
                A5.gameObject.SetActive(false);
                A6.gameObject.SetActive(false);
                A7.gameObject.SetActive(false);
                A8.gameObject.SetActive(false);
                A9.gameObject.SetActive(false);

                B2.gameObject.SetActive(true);
                C2.gameObject.SetActive(true);
                D2.gameObject.SetActive(true);
                break;


            case "A3":
                A1.gameObject.SetActive(false);
                A2.gameObject.SetActive(false);
                A3.gameObject.SetActive(false);
                A4.gameObject.SetActive(false);
                A5.gameObject.SetActive(false);
                A6.gameObject.SetActive(false);
                A7.gameObject.SetActive(false);
                A8.gameObject.SetActive(false);
                A9.gameObject.SetActive(false);

                B3.gameObject.SetActive(true);
                C3.gameObject.SetActive(true);
                D3.gameObject.SetActive(true);
                break;


            case "A4":
                A1.gameObject.SetActive(false);
                A2.gameObject.SetActive(false);
                A3.gameObject.SetActive(false);
                A4.gameObject.SetActive(false);
                A5.gameObject.SetActive(false);
                A6.gameObject.SetActive(false);
                A7.gameObject.SetActive(false);
                A8.gameObject.SetActive(false);
                A9.gameObject.SetActive(false);

                B4.gameObject.SetActive(true);
                C4.gameObject.SetActive(true);
                D4.gameObject.SetActive(true);
                break;

            case "A5":
                A1.gameObject.SetActive(false);
                A2.gameObject.SetActive(false);
                A3.gameObject.SetActive(false);
                A4.gameObject.SetActive(false);
                A5.gameObject.SetActive(false);
                A6.gameObject.SetActive(false);
                A7.gameObject.SetActive(false);
                A8.gameObject.SetActive(false);
                A9.gameObject.SetActive(false);

                B5.gameObject.SetActive(true);
                C5.gameObject.SetActive(true);
                D5.gameObject.SetActive(true);
                break;

            case "A6":
                A1.gameObject.SetActive(false);
                A2.gameObject.SetActive(false);
                A3.gameObject.SetActive(false);
                A4.gameObject.SetActive(false);
                A5.gameObject.SetActive(false);
                A6.gameObject.SetActive(false);
                A7.gameObject.SetActive(false);
                A8.gameObject.SetActive(false);
                A9.gameObject.SetActive(false);

                B6.gameObject.SetActive(true);
                C6.gameObject.SetActive(true);
                D6.gameObject.SetActive(true);
                break;

            case "A7":
                A1.gameObject.SetActive(false);
                A2.gameObject.SetActive(false);
                A3.gameObject.SetActive(false);
                A4.gameObject.SetActive(false);
                A5.gameObject.SetActive(false);
                A6.gameObject.SetActive(false);
                A7.gameObject.SetActive(false);
                A8.gameObject.SetActive(false);
                A9.gameObject.SetActive(false);

                B7.gameObject.SetActive(true);
                C7.gameObject.SetActive(true);
                D7.gameObject.SetActive(true);
                break;

            case "A8":
                A1.gameObject.SetActive(false);
                A2.gameObject.SetActive(false);
                A3.gameObject.SetActive(false);
                A4.gameObject.SetActive(false);
                A5.gameObject.SetActive(false);
                A6.gameObject.SetActive(false);
                A7.gameObject.SetActive(false);
                A8.gameObject.SetActive(false);
                A9.gameObject.SetActive(false);

                B8.gameObject.SetActive(true);
                C8.gameObject.SetActive(true);
                D8.gameObject.SetActive(true);
                break;

            case "A9":
                A1.gameObject.SetActive(false);
                A2.gameObject.SetActive(false);
                A3.gameObject.SetActive(false);
                A4.gameObject.SetActive(false);
                A5.gameObject.SetActive(false);
                A6.gameObject.SetActive(false);
                A7.gameObject.SetActive(false);
                A8.gameObject.SetActive(false);
                A9.gameObject.SetActive(false);

                B9.gameObject.SetActive(true);
                C9.gameObject.SetActive(true);
                D9.gameObject.SetActive(true);
                break;

            // The Dn cases only open the matching panel; the score changes later, in the Dn
            // handler. D1 also writes a log line.
            case "D1":
          
                Debug.Log("D1 Panel Açıldı");
                D1panel.gameObject.SetActive(true);  
               
                break;

            case "D2":
       
                D2panel.gameObject.SetActive(true);


                break;

            case "D3":
           
                D3panel.gameObject.SetActive(true);


                break;

            case "D4":
            
                D4panel.gameObject.SetActive(true);


                break;

            case "D5":
          
                D5panel.gameObject.SetActive(true);


                break;

            case "D6":
           
                D6panel.gameObject.SetActive(true);


                break;

            case "D7":
            
                D7panel.gameObject.SetActive(true);


                break;

            case "D8":
             
                D8panel.gameObject.SetActive(true);


                break;

            case "D9":
          
                D9panel.gameObject.SetActive(true);


                break;
        }
    }

	/// <summary>
	/// Loads scene "2" and leaves the score as it is.
	/// </summary>
	public void Restart () {
		Application.LoadLevel("2");
	}

	/// <summary>
	/// Each D handler adds its own fixed reward, saves it at once and then loads scene "2". For
	/// example, with puan at 250, D1buton stores 1300.
	/// </summary>
	public void D1buton () {
        puan =puan + 1050;
		PlayerPrefs.SetInt("puan", puan);
		Application.LoadLevel("2");
	}

    public void D2buton()
    {
        puan =puan+ 1250;
        PlayerPrefs.SetInt("puan", puan);
        Application.LoadLevel("2");
    }

    public void D3buton()
    {
        puan =puan+ 1450;
        PlayerPrefs.SetInt("puan", puan);
        Application.LoadLevel("2");
    }

    public void D4buton()
    {
        // Rewards grow unevenly. D3 to D4 adds 100 more, while D8 to D9 adds 300 more.
        puan =puan + 1550;
        PlayerPrefs.SetInt("puan", puan);
        Application.LoadLevel("2");
    }

    public void D5buton()
    {
        puan =puan + 1650;
        PlayerPrefs.SetInt("puan", puan);
        Application.LoadLevel("2");
    }
    public void D6buton()
    {
        puan =puan + 1750;
        PlayerPrefs.SetInt("puan", puan);
        Application.LoadLevel("2");
    }
    public void D7buton()
    {
        puan =puan + 1950;
        PlayerPrefs.SetInt("puan", puan);
        Application.LoadLevel("2");
    }
    public void D8buton()
    {
        puan =puan + 2150;
        PlayerPrefs.SetInt("puan", puan);
        Application.LoadLevel("2");
    }

    public void D9buton()
    {
        // Largest reward. Starting from -150 after a ground hit, this handler leaves 2300.
        puan =puan + 2450;
        PlayerPrefs.SetInt("puan", puan);
        Application.LoadLevel("2");
    }


} //Carpisma
