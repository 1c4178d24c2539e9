/*
 * Drives the game's screen flow from UI buttons. NextSceneOpen takes a step number, hides the
 * shared next buttons and panel, plays a click through SoundController and switches which scenes,
 * rooms and overlays are active. Steps 1, 2 and 4 also tell CanvasController which character
 * buttons to enable, and show and reload an interstitial through the adManager singleton. Steps 3
 * and 4 show an overlay that a delayed Invoke hides five seconds later.
 */
using UnityEngine.UI;
using UnityEngine;

public class MainConvasControler : MonoBehaviour
{
    public GameObject[] scencesInGame;
    public GameObject homeScreen;
    public GameObject schoolGoing;
    public GameObject kotonohaDressup;
    public GameObject room1, room2, room3;
    public GameObject[] buttons;
    SoundController sc;
    public GameObject panel;
    public GameObject[] NextButtons;
    /// <summary>
    /// Last step passed to NextSceneOpen; Update checks it every frame.
    /// </summary>
    int num;
    GameObject canvas2;
    bool end;
    
    // Start is called before the first frame update
    void Start()
    {
        // Both lookups happen in Start, so NextSceneOpen and playGame depend on Start having run
        // first; until then sc and canvas2 are null.
        sc = FindObjectOfType<SoundController>();
        canvas2 = GameObject.FindGameObjectWithTag("CanvasController");

    }


    private void Update()
    {
        // num stays 5 until another step is chosen, so the two buttons are hidden again on every
        // frame, even if something else turns them back on.
        if (num == 5)
        {
            buttons[0].SetActive(false);
            buttons[1].SetActive(false);
        }
  
    }



    public void NextSceneOpen(int n)
    {      
        NextButtons[0].SetActive(false);
        NextButtons[1].SetActive(false);
        NextButtons[2].SetActive(false);
        panel.SetActive(false);
        print("Scene is " + n);
        num = n;
        sc.ButtonClickPlay();
        if (n == 0)
        {
            //First Screen
            homeScreen.SetActive(false);
            scencesInGame[0].SetActive(true);
        }
        else if(n == 1)
        {
            //First Screen
            scencesInGame[0].SetActive(false);
            scencesInGame[1].SetActive(false);
            scencesInGame[2].SetActive(false);
            canvas2.GetComponent<CanvasController>().CharacterButtonActive(1);
            canvas2.GetComponent<CanvasController>().SelectedButton(0);
            // ShowAd must come before LoadAd. LoadAd replaces the interstitial with a new one that
            // is not loaded yet, so in the other order ShowAd would find nothing ready. The ad
            // shown here is the one loaded at an earlier step.
            adManager.Instance.ShowAd();
            adManager.Instance.LoadAd();

        }
        else if (n == 2)
        {
            scencesInGame[0].SetActive(false);
            scencesInGame[1].SetActive(false);
            scencesInGame[2].SetActive(false);
            canvas2.GetComponent<CanvasController>().CharacterButtonActive(2);
            canvas2.GetComponent<CanvasController>().SelectedButton(0);
            adManager.Instance.ShowAd();
            adManager.Instance.LoadAd();
            //Second Screen
            room1.SetActive(false);
            room2.SetActive(true);
        }
        else if (n == 3)
        {
            //On Way To Scool
            schoolGoing.SetActive(true);
            // Invoke finds the method by its name string, so renaming SchoolScene breaks this call
            // without a compile error.
            Invoke("SchoolScene", 5);
        }
        else if (n == 4)
        {
            kotonohaDressup.SetActive(true);
            Invoke("deactiveScene", 5);
            room2.SetActive(false);
            room1.SetActive(true);
            scencesInGame[0].SetActive(false);
            scencesInGame[1].SetActive(false);
            scencesInGame[2].SetActive(false);

            canvas2.GetComponent<CanvasController>().CharacterButtonActive(3);
            canvas2.GetComponent<CanvasController>().SelectedButton(0);
            adManager.Instance.ShowAd();
            adManager.Instance.LoadAd();
        }
        else if (n == 5)
        {
            //Third Screen
            print("It did nothing ");
        }

    }


    // Home Screen
    public void playGame()
    {
        homeScreen.SetActive(false);
        scencesInGame[0].SetActive(true);
        sc.ButtonClickPlay();
    }


    void SchoolScene()
    {
        schoolGoing.SetActive(false);
        scencesInGame[2].SetActive(true);
    }

    void deactiveScene()
    {
        kotonohaDressup.SetActive(false);
    }

   
   
}
