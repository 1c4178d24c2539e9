/*
 * Runs a menu and customisation canvas. Start hides a saved number of lock objects, shows the
 * first character's items, starts menu music, loads an ad and runs playGame1, which hides
 * MainPanel half a second later. Each frame, Update eases one of two groups of marker transforms
 * toward their end transforms and sets their scales. The field position picks the group, and
 * SelectedButton sets it. SelectedButton and CharacterButtonActive are button handlers that toggle
 * paired UIButtons, ShowBar and ChrButtons objects. CharacterButtonActive swaps character values 2
 * and 3, then SetPlayGround refreshes the visible items and calls playGame. A CheckHand coroutine
 * that restarts itself, plus Invoke timers, show and hide the hand object, and any mouse press
 * clears isHand.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class CanvasController : MonoBehaviour {


	/// <summary>
	/// Start deactivates the first N entries, where N is the integer saved under the PlayerPrefs
	/// key "locks", so the array needs at least N entries.
	/// </summary>
	public GameObject[] locks;
	public GameObject panelBox;
	/// <summary>
	/// ActiveDialogue indexes this with its argument, and deactiveDialogue hides indices 0 to 3, so
	/// it needs at least four entries.
	/// </summary>
	public GameObject[] locksDialouge;

    /// <summary>
    /// isHand goes back to true at each CheckHand cycle and is cleared by any mouse press in
    /// Update, so the hand is shown again only after a 15-second window with no press while
    /// isStageClear is true.
    /// </summary>
    public GameObject hand;
    public bool isHand = true;
    public bool isStageClear = true;

    public GameObject pos1, pos2, pos3, pos4, pos5;
    /// <summary>
    /// Indexed by character - 1 and hidden at indices 0 to 4, so it needs five entries.
    /// </summary>
    public GameObject[] txt;

   	public GameObject homeButton;

	/// <summary>
	/// At position 1, Update eases startMarker through startMarker71 toward their matching end
	/// markers. At position 2, it eases startMarker7 through startMarker11 instead and rescales
	/// them.
	/// </summary>
	public Transform startMarker, endMarker;
	public Transform startMarker1, endMarker1;
	public Transform startMarker2, endMarker2, startMarker21, endMarker21, startMarker31, endMarker31, startMarker3, endMarker3, startMarker4, endMarker4, startMarker5, endMarker5;
	public Transform startMarker6, endMarker6, startMarker61, endMarker61, startMarker71, endMarker71, startMarker7, endMarker7, startMarker8, endMarker8, startMarker9, endMarker9, startMarker10, endMarker10, startMarker11, endMarker11;
	public float speed = 1.0F;
	private float startTime;
	private float journeyLength;

	public GameObject MainPanel;
	/// <summary>
	/// Ten objects in pairs: for character button k (1 to 5), index 2k-2 is hidden and 2k-1 is
	/// shown when that character is chosen.
	/// </summary>
	public GameObject[] ChrButtons;
	public GameObject PlayButtons;
	/// <summary>
	/// Sixteen objects in pairs: for option button b (0 to 7), index 2b is the normal state and
	/// 2b+1 is shown while b is selected.
	/// </summary>
	public GameObject[] UIButtons;
	/// <summary>
	/// One set of eight bars per character value. Character 1 uses ShowBar2, character 2 uses
	/// ShowBar, and characters 3 to 5 use ShowBar3 to ShowBar5.
	/// </summary>
	public GameObject[] ShowBar, ShowBar2, ShowBar3, ShowBar4, ShowBar5;
	/// <summary>
	/// CharItems, Chr and ChrPanels each need five entries, indexed by character - 1 or the chosen
	/// button.
	/// </summary>
	public GameObject[] CharItems;
	public GameObject[] Chr;
	public GameObject[] ChrPanels;
	/// <summary>
	/// SelectButon holds the last index passed to SelectedButton. character holds 1 to 5 after the
	/// 2/3 swap in CharacterButtonActive.
	/// </summary>
	public int SelectButon, character;
	private Vector3 starPos;
	/// <summary>
	/// Start records the positions of startMarker3 and startMarker4 here, and Deactivate moves
	/// markers back to them.
	/// </summary>
	private Vector3 starPos2;
	private Vector3 starPos3;
    /// <summary>
    /// Selects which marker group Update moves: 1 for the first group, 2 for markers 7 to 11.
    /// </summary>
    public  int position;

    private SoundController sc;

    public Canvas can;

    /// <summary>
    /// The world-space point at the top-right screen corner, computed once in Start. Update
    /// compares its x to 3.5 to pick scale sizes.
    /// </summary>
    Vector3 screenTopRight;

    /// <summary>
    /// Static, so it is shared by every instance. It counts SelectedButton calls between ads.
    /// </summary>
    static int trackAd;
    /// <summary>
    /// Set by the first CharacterButtonActive call so its ad shows once per instance. After that,
    /// playGame and playGame1 also call LoadAd.
    /// </summary>
    bool checkShow;
    GameManager gm;
    // Use this for initialization
    void Start()
    {
		// The loop counts down from the saved value. For example, a saved 3 hides locks[2],
		// locks[1] and locks[0]. A missing key reads as 0 and hides nothing.
		int l = PlayerPrefs.GetInt ("locks");
		print ("a is " + l);
		print ("a is after" + l);
		while (l > 0) {
			--l;
			locks [l].SetActive (false);
		}
		print ("a is after   d" + l);
        // Captured before Update starts moving the markers, so Deactivate can put them back at
        // these starting points.
        starPos=startMarker.position;
		starPos2=startMarker3.position;
		starPos3=startMarker4.position;
        // Character 1 is the default, so index 0 of CharItems and Chr is shown first.
        character = 1;
        CharItems[character - 1].SetActive(true);
        Chr[character - 1].SetActive(true);
        // Looked up once here. Every later handler calls sc and gm without checking them.
        sc = FindObjectOfType<SoundController>();
        gm = FindObjectOfType<GameManager>();
        sc.MenuMusicPlay();
        startTime = Time.time;
        journeyLength = Vector3.Distance(startMarker.position, endMarker.position);
        position = 1;

        can.renderMode = RenderMode.ScreenSpaceOverlay;
        // Converts the screen's top-right pixel corner to world space with the main camera. The
        // result is kept for the scale choice in Update.
        screenTopRight = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height));

        adManager.Instance.LoadAd(true);

        // Resets the static counter on each scene start. The first SelectedButton call then raises
        // it to 2.
        trackAd = 1;

        txt[0].SetActive(true);
        sc.BackGround();
        
        // Runs the intro version of playGame, which schedules Deactivate instead of showing
        // PlayButtons.
        playGame1();
    }


    void Update()
    {
    	// Any left-button press hides the hand and clears isHand, so the next CheckHand check
    	// skips re-showing it.
    	if (Input.GetMouseButtonDown(0))
    	{
    	    print("button is down");
    		hand.SetActive(false);
    		isHand= false;
    	}
        float distCovered = (Time.time - startTime) * speed;
        float fracJourney = distCovered / journeyLength;

        if (position == 1)
        {
        	// A fixed t of 0.1 moves each marker 10% of its remaining distance per frame. For
        	// example, 100 units away becomes 90 after one frame and 81 after two. The motion
        	// depends on frame rate and only approaches the target.
        	startMarker.position = Vector3.Lerp(startMarker.position, endMarker.position, 0.1f);
			startMarker1.position = Vector3.Lerp(startMarker1.position, endMarker1.position, 0.1f);
			startMarker2.position = Vector3.Lerp(startMarker2.position, endMarker2.position, 0.1f);
			startMarker21.position = Vector3.Lerp(startMarker21.position, endMarker21.position, 0.1f);
			startMarker31.position = Vector3.Lerp(startMarker31.position, endMarker31.position, 0.1f);
			startMarker3.position = Vector3.Lerp(startMarker3.position, endMarker3.position, 0.1f);
			startMarker4.position = Vector3.Lerp(startMarker4.position, endMarker4.position, 0.1f);
			startMarker5.position = Vector3.Lerp(startMarker5.position, endMarker5.position, 0.1f);
			startMarker6.position = Vector3.Lerp(startMarker6.position, endMarker6.position, 0.1f);
			startMarker61.position = Vector3.Lerp(startMarker61.position, endMarker61.position, 0.1f);
			startMarker71.position = Vector3.Lerp(startMarker71.position, endMarker71.position, 0.1f);

            // Lerp(a, a, 1) returns a, so markers 7, 8, 10 and 11 are held at scale 1.2, and
            // marker 9 at (1.2, 1.2, 1.0).
            Vector3 a = new Vector3(1.2f, 1.2f, 1.2f);
            Vector3 b4 = new Vector3(1.2f, 1.2f, 1.0f);

			startMarker7.localScale = Vector3.Lerp(a, a, 1.0f);
			startMarker8.localScale = Vector3.Lerp(a, a, 1.0f);
			startMarker9.localScale = Vector3.Lerp(b4, b4, 1.0f);

			startMarker10.localScale = Vector3.Lerp(a, a, 1.0f);
			startMarker11.localScale = Vector3.Lerp(a, a, 1.0f);
        }
        if (position == 2)
        {
			// Only markers 7 to 11 move here. The first group stays where position 1 left it.
			startMarker7.position = Vector3.Lerp(startMarker7.position, endMarker7.position, 0.1f);
			startMarker8.position = Vector3.Lerp(startMarker8.position, endMarker8.position, 0.1f);
			startMarker9.position = Vector3.Lerp(startMarker9.position, endMarker9.position, 0.1f);
			startMarker10.position = Vector3.Lerp(startMarker10.position, endMarker10.position, 0.1f);
			startMarker11.position = Vector3.Lerp(startMarker11.position, endMarker11.position, 0.1f);

            Vector3 aa = new Vector3(1.2f, 1.2f, 1.2f);
            Vector3 bb = new Vector3(4f, 4f, 4f);

            Vector3 cc = new Vector3(1.2f, 1.2f, 1.2f);
            Vector3 dd = new Vector3(3.2f, 4f, 4f);

            // Narrow views (x below 3.5) get scale 2.4 on x and y and 2 on z, and wider ones get
            // 4, with marker 9 at (3.2, 4, 4). An x of exactly 3.5 keeps the initial values, which
            // equal the wide set.
            if (screenTopRight.x < 3.5f)
            {
                aa = new Vector3(1.2f, 1.2f, 1.2f);
                bb = new Vector3(2.4f, 2.4f, 2f);

                cc = new Vector3(1.2f, 1.2f, 1.2f);
                dd = new Vector3(2.4f, 2.4f, 2f);

            }
            else if(screenTopRight.x > 3.5f)
            {
                aa = new Vector3(1.2f, 1.2f, 1.2f);
                bb = new Vector3(4f, 4f, 4f);

                cc = new Vector3(1.2f, 1.2f, 1.2f);
                dd = new Vector3(3.2f, 4f, 4f);
            }
            // With t = 1, Lerp returns its second argument, so the scale is set directly to bb or
            // dd.
            startMarker7.localScale = Vector3.Lerp(aa, bb, 1f);
            startMarker8.localScale = Vector3.Lerp(aa, bb, 1f);
            startMarker9.localScale = Vector3.Lerp(cc, dd, 1f);

            startMarker10.localScale = Vector3.Lerp(aa, bb, 1f);
            startMarker11.localScale = Vector3.Lerp(aa, bb, 1f);

        }
    }

   
    public void SelectedButton(int buton)
    {
        // Shows an ad every third call. trackAd starts at 1 and goes to 2, 3, then 4. At 4 it
        // exceeds 3, so the ad is shown, another is loaded, and the counter resets to 1.
        trackAd++;

        if (trackAd > 3)
        {
            adManager.Instance.ShowAd();

            adManager.Instance.LoadAd(true);
            
            trackAd = 1;

        }

        sc.ButtonClickPlay();
        // Buttons 3, 4 and 5 switch Update to the second marker group, show gm.DoneButtons[0] and
        // hide all five txt objects. Every other index switches back to position 1.
        if (buton < 3 || buton > 5)
        {
            position = 1;
        }
        else
        {
            position = 2;
           
            gm.DoneButtons[0].SetActive(true);
            txt[0].SetActive(false);
            txt[1].SetActive(false);
            txt[2].SetActive(false);
            txt[3].SetActive(false);
            txt[4].SetActive(false);


        }

        // Resets all eight pairs first: odd entries are hidden and even ones shown. Only the
        // chosen pair is then flipped below.
        for (int i = 1; i < 16; i += 2)
        {
            UIButtons[i].SetActive(false);
        }
        for (int i = 0; i < 16; i += 2)
        {
            UIButtons[i].SetActive(true);
        }
            // Each character branch clears its eight bars, then shows bar b and swaps
            // UIButtons[2b] for UIButtons[2b+1]. For example, buton 5 hides UIButtons[10], shows
            // ShowBar[5] and shows UIButtons[11]. An index outside 0 to 7 leaves every pair reset
            // and no bar shown.
            if (character == 2)
            {

                for (int i = 0; i < 8; i++)
                {
                    ShowBar[i].SetActive(false);

                }
                if (buton == 0)
                {
                    UIButtons[0].SetActive(false);
                    ShowBar[0].SetActive(true);
                    UIButtons[1].SetActive(true);
                }
                if (buton == 1)
                {
                    UIButtons[2].SetActive(false);
                    ShowBar[1].SetActive(true);
                    UIButtons[3].SetActive(true);
                }
                if (buton == 2)
                {
                    UIButtons[4].SetActive(false);
                    ShowBar[2].SetActive(true);
                    UIButtons[5].SetActive(true);
                }
                // Only the character 1 and 2 branches also hide pos1, pos2 and pos3 for button 3.
                if (buton == 3)
                {
                    pos1.SetActive(false);
                    pos2.SetActive(false);
                    pos3.SetActive(false);
                    UIButtons[6].SetActive(false);
                    ShowBar[3].SetActive(true);
                    UIButtons[7].SetActive(true);
                }
                if (buton == 4)
                {
                    UIButtons[8].SetActive(false);
                    ShowBar[4].SetActive(true);
                    UIButtons[9].SetActive(true);
                }
                if (buton == 5)
                {
                     UIButtons[10].SetActive(false);
                    ShowBar[5].SetActive(true);
                    UIButtons[11].SetActive(true);
                }
                if (buton == 6)
                {
                    UIButtons[12].SetActive(false);
                    ShowBar[6].SetActive(true);
                    UIButtons[13].SetActive(true);
                }
                if (buton == 7)
                {
                      UIButtons[14].SetActive(false);
                    ShowBar[7].SetActive(true);
                    UIButtons[15].SetActive(true);
                }


            }
            // Character 1 uses ShowBar2, while character 2 above uses ShowBar.
            if (character == 1)
            {

                for (int i = 0; i < 8; i++)
                {
                    ShowBar2[i].SetActive(false);
              
                }
                if (buton == 0)
                {
                 
                    UIButtons[0].SetActive(false);
                    ShowBar2[0].SetActive(true);
                    UIButtons[1].SetActive(true);
                }
                if (buton == 1)
                {
                    UIButtons[2].SetActive(false);
                    ShowBar2[1].SetActive(true);
                    UIButtons[3].SetActive(true);
                }
                if (buton == 2)
                {
                     UIButtons[4].SetActive(false);
                    ShowBar2[2].SetActive(true);
                    UIButtons[5].SetActive(true);
                }
                if (buton == 3)
                {
                    pos1.SetActive(false);
                    pos2.SetActive(false);
                    pos3.SetActive(false);
                    UIButtons[6].SetActive(false);
                    ShowBar2[3].SetActive(true);
                    UIButtons[7].SetActive(true);
                }
                if (buton == 4)
                {
                    UIButtons[8].SetActive(false);
                    ShowBar2[4].SetActive(true);
                    UIButtons[9].SetActive(true);
                }
                if (buton == 5)
                {
                    UIButtons[10].SetActive(false);
                    ShowBar2[5].SetActive(true);
                    UIButtons[11].SetActive(true);
                }
                if (buton == 6)
                {
                      UIButtons[12].SetActive(false);
                    ShowBar2[6].SetActive(true);
                    UIButtons[13].SetActive(true);
                }
                if (buton == 7)
                {
                    UIButtons[14].SetActive(false);
                    ShowBar2[7].SetActive(true);
                    UIButtons[15].SetActive(true);
                }

            }
            if (character == 3)
            {
              
                for (int i = 0; i < 8; i++)
                {
                    ShowBar3[i].SetActive(false);

                }
                if (buton == 0)
                {
                 
                    UIButtons[0].SetActive(false);
                    ShowBar3[0].SetActive(true);
                    UIButtons[1].SetActive(true);
                }
                if (buton == 1)
                {
                    UIButtons[2].SetActive(false);
                    ShowBar3[1].SetActive(true);
                    UIButtons[3].SetActive(true);
                }
                if (buton == 2)
                {
                      UIButtons[4].SetActive(false);
                    ShowBar3[2].SetActive(true);
                    UIButtons[5].SetActive(true);
                }
                if (buton == 3)
                {
                    UIButtons[6].SetActive(false);
                    ShowBar3[3].SetActive(true);
                    UIButtons[7].SetActive(true);
                }
                if (buton == 4)
                {
                    UIButtons[8].SetActive(false);
                    ShowBar3[4].SetActive(true);
                    UIButtons[9].SetActive(true);
                }
                if (buton == 5)
                {
                      UIButtons[10].SetActive(false);
                    ShowBar3[5].SetActive(true);
                    UIButtons[11].SetActive(true);
                }
                if (buton == 6)
                {
                    UIButtons[12].SetActive(false);
                    ShowBar3[6].SetActive(true);
                    UIButtons[13].SetActive(true);
                }
                if (buton == 7)
                {
                    UIButtons[14].SetActive(false);
                    ShowBar3[7].SetActive(true);
                    UIButtons[15].SetActive(true);
                }

            }
            if (character == 4)
            {

                for (int i = 0; i < 8; i++)
                {
                    ShowBar4[i].SetActive(false);

                }
                if (buton == 0)
                {

                    UIButtons[0].SetActive(false);
                    ShowBar4[0].SetActive(true);
                    UIButtons[1].SetActive(true);
                }
                if (buton == 1)
                {
                    UIButtons[2].SetActive(false);
                    ShowBar4[1].SetActive(true);
                    UIButtons[3].SetActive(true);
                }
                if (buton == 2)
                {
                      UIButtons[4].SetActive(false);


                    ShowBar4[2].SetActive(true);
                    UIButtons[5].SetActive(true);
                }
                if (buton == 3)
                {
                    UIButtons[6].SetActive(false);
                    ShowBar4[3].SetActive(true);
                    UIButtons[7].SetActive(true);
                }
                if (buton == 4)
                {
                    UIButtons[8].SetActive(false);
                    ShowBar4[4].SetActive(true);
                    UIButtons[9].SetActive(true);
                }
                if (buton == 5)
                {
                    UIButtons[10].SetActive(false);
                    ShowBar4[5].SetActive(true);
                    UIButtons[11].SetActive(true);
                }
                if (buton == 6)
                {
                    UIButtons[12].SetActive(false);
                    ShowBar4[6].SetActive(true);
                    UIButtons[13].SetActive(true);
                }
                if (buton == 7)
                {
                    UIButtons[14].SetActive(false);
                    ShowBar4[7].SetActive(true);
                    UIButtons[15].SetActive(true);
                }

            }
            if (character == 5)
            {

                for (int i = 0; i < 8; i++)
                {
                    ShowBar5[i].SetActive(false);

                }
                if (buton == 0)
                {

                    UIButtons[0].SetActive(false);
                    ShowBar5[0].SetActive(true);
                    UIButtons[1].SetActive(true);
                }
                if (buton == 1)
                {
                    UIButtons[2].SetActive(false);
                    ShowBar5[1].SetActive(true);
                    UIButtons[3].SetActive(true);
                }
                if (buton == 2)
                {
                     UIButtons[4].SetActive(false);
                    ShowBar5[2].SetActive(true);
                    UIButtons[5].SetActive(true);
                }
                if (buton == 3)
                {
                    UIButtons[6].SetActive(false);
                    ShowBar5[3].SetActive(true);
                    UIButtons[7].SetActive(true);
                }
                if (buton == 4)
                {
                    UIButtons[8].SetActive(false);
                    ShowBar5[4].SetActive(true);
                    UIButtons[9].SetActive(true);
                }
                if (buton == 5)
                {
                     UIButtons[10].SetActive(false);
                    ShowBar5[5].SetActive(true);
                    UIButtons[11].SetActive(true);
                }
                if (buton == 6)
                {

                    UIButtons[12].SetActive(false);
                    ShowBar5[6].SetActive(true);
                    UIButtons[13].SetActive(true);
                }
                if (buton == 7)
                {
                    UIButtons[14].SetActive(false);
                    ShowBar5[7].SetActive(true);
                    UIButtons[15].SetActive(true);
                }

            }
            // Stored after the toggles, so it always holds the most recent button index.
            SelectButon = buton;
    }

        
      
    
  

    public void CharacterButtonActive(int chr1)
    {

        // The ad is shown only on the first character choice for this instance.
        if (!checkShow)
        {
            checkShow = true;
            adManager.Instance.ShowAd();
        }
        

        sc.ButtonClickPlay();
       
        // Hides every odd ChrButtons entry and all five panels, then each branch shows the chosen
        // panel and flips its button pair.
        ChrButtons[1].SetActive(false);
        ChrButtons[3].SetActive(false);
        ChrButtons[5].SetActive(false);
        ChrButtons[7].SetActive(false);
        ChrButtons[9].SetActive(false);

        ChrPanels[0].SetActive(false);
        ChrPanels[1].SetActive(false);
        ChrPanels[2].SetActive(false);
        ChrPanels[3].SetActive(false);
        ChrPanels[4].SetActive(false);
        // For choice k, the branch hides ChrButtons[2k-2], shows ChrButtons[2k-1] and re-shows the
        // other even entries. ChrButtons[9] is shown only for choice 5.
        if (chr1 == 1)
        {
            ChrPanels[0].SetActive(true);
            ChrButtons[0].SetActive(false);
            ChrButtons[1].SetActive(true);
            ChrButtons[2].SetActive(true);
            ChrButtons[4].SetActive(true);
            ChrButtons[6].SetActive(true);
            ChrButtons[8].SetActive(true);
            ChrButtons[9].SetActive(false);
        }
        else if (chr1 == 2)
        {
            ChrPanels[1].SetActive(true);
            ChrButtons[2].SetActive(false);
            ChrButtons[3].SetActive(true);
            ChrButtons[0].SetActive(true);
            ChrButtons[4].SetActive(true);
            ChrButtons[6].SetActive(true);
            ChrButtons[8].SetActive(true);
            ChrButtons[9].SetActive(false);
        }
        else if (chr1 == 3)
        {
            ChrPanels[2].SetActive(true);
            ChrButtons[4].SetActive(false);
            ChrButtons[5].SetActive(true);
            ChrButtons[2].SetActive(true);
            ChrButtons[0].SetActive(true);
            ChrButtons[6].SetActive(true);
            ChrButtons[8].SetActive(true);
            ChrButtons[9].SetActive(false);
        }
        else if (chr1 == 4)
        {
            ChrPanels[3].SetActive(true);
            ChrButtons[4].SetActive(true);
            ChrButtons[6].SetActive(false);
            ChrButtons[2].SetActive(true);
            ChrButtons[0].SetActive(true);
            ChrButtons[7].SetActive(true);
            ChrButtons[8].SetActive(true);
            ChrButtons[9].SetActive(false);
        }
        else if (chr1 == 5)
        {
            ChrPanels[4].SetActive(true);
            ChrButtons[8].SetActive(false);
            ChrButtons[6].SetActive(true);
            ChrButtons[2].SetActive(true);
            ChrButtons[0].SetActive(true);
            ChrButtons[4].SetActive(true);
            ChrButtons[9].SetActive(true);
        }

        // Swaps 2 and 3. For example, pressing character button 2 stores character 3, which then
        // picks index 2 of CharItems, Chr and txt, uses ShowBar3 and plays BackGround2 in
        // playGame.
        if (chr1 == 2)
        {
            chr1 = 3;
        }
        else if (chr1 == 3)
        {
            chr1 = 2;
        }
        character = chr1;
        
        SetPlayGround();
    }

    /// <summary>
    /// Hides all five txt, CharItems and Chr objects, then shows index character - 1 of each.
    /// character must be 1 to 5 or the index falls outside the arrays.
    /// </summary>
    public void SetPlayGround()
    {
       txt[0].SetActive(false);
       txt[1].SetActive(false);
       txt[2].SetActive(false);
       txt[3].SetActive(false);
       txt[4].SetActive(false);

        print("char is " + character);
        CharItems[0].SetActive(false);
        CharItems[1].SetActive(false);
        CharItems[2].SetActive(false);
        CharItems[3].SetActive(false);
        CharItems[4].SetActive(false);

        Chr[0].SetActive(false);
        Chr[1].SetActive(false);
        Chr[2].SetActive(false);
        Chr[3].SetActive(false);
        Chr[4].SetActive(false);

        CharItems[character - 1].SetActive(true);
        Chr[character - 1].SetActive(true);
        txt[character - 1].SetActive(true);
        playGame();
    }

    public void playGame()
    {
        

        // Shows the hand after 1.5 seconds. Each call also starts another CheckHand chain
        // alongside any already running.
        Invoke("handAble", 1.5f);
        StartCoroutine("CheckHand");
        txt[character - 1].SetActive(true);

        can.renderMode = RenderMode.ScreenSpaceOverlay;

        // Character value 3 gets BackGround2, and every other value gets BackGround.
        if (character == 3)
        {
            sc.BackGround2();
        }
        else
        {
            sc.BackGround();
        }
       
       
        sc.ButtonClickPlay();
        // Unlike playGame1, this shows PlayButtons and schedules no Deactivate.
        PlayButtons.SetActive(true);

        // Loads another ad only once CharacterButtonActive has already shown one.
        if (checkShow)
        {
            adManager.Instance.LoadAd(true);
        }
    }

    /// <summary>
    /// The start-of-scene variant: it shares playGame's hand timers and music choice but hides the
    /// panels half a second later through Deactivate.
    /// </summary>
    public void playGame1()
    {


        Invoke("handAble", 1.5f);
        StartCoroutine("CheckHand");
        txt[character - 1].SetActive(true);

        can.renderMode = RenderMode.ScreenSpaceOverlay;

        if (character == 3)
        {
            sc.BackGround2();
        }
        else
        {
            sc.BackGround();
        }


        sc.ButtonClickPlay();
       
        Invoke("Deactivate", 0.5f);
        if (checkShow)
        {
            adManager.Instance.LoadAd(true);
        }
    }

    public void Deactivate()
    {
        // Moves startMarker3 back to its recorded start, and markers 4, 5, 6, 61 and 71 onto
        // startMarker4's recorded start. While position is 1, Update then eases them toward their
        // end markers again.
        startMarker3.position=starPos2;
		startMarker4.position=starPos3;
		startMarker5.position=starPos3;
		startMarker6.position=starPos3;
		startMarker61.position=starPos3;
		startMarker71.position=starPos3;
		MainPanel.SetActive(false);
        PlayButtons.SetActive(false);
    }

    public void Home()
    {
	    
		homeButton.SetActive(true);
    	// Loads the scene named "Main2". Start resets trackAd when this script starts again.
    	SceneManager.LoadScene("Main2");
    }

    void handDisabble()
    {
    	hand.SetActive(false);
    }

    /// <summary>
    /// Shows the hand and schedules handDisabble to hide it again 3 seconds later.
    /// </summary>
    void handAble()
    {
    	hand.SetActive(true);
    	Invoke("handDisabble", 3f);
    }

    /// <summary>
    /// Repeats every 15 seconds while the object is active. If no mouse press cleared isHand during
    /// the wait and isStageClear is true, it shows the hand one second later. It then sets isHand
    /// back to true and starts the next cycle.
    /// </summary>
    IEnumerator CheckHand()
    {
        print("called");
        yield return new WaitForSeconds(15);
        print("called out");
        if (isHand && isStageClear)
        {
    		Invoke("handAble", 1.0f);
            print("called out in loop");

        }
        isHand = true;
        StartCoroutine("CheckHand");
        print("called out end");
    }

    public void ActiveDialogue(int a)
    {
    	// a must be a valid index into locksDialouge.
    	locksDialouge[a].SetActive(true);
    	panelBox.SetActive(true);
    }

    public void deactiveDialogue()
    {
    	// Only entries 0 to 3 are hidden, whichever one ActiveDialogue opened.
    	locksDialouge[0].SetActive(false);
    	locksDialouge[1].SetActive(false);
    	locksDialouge[2].SetActive(false);
    	locksDialouge[3].SetActive(false);

    	panelBox.SetActive(false);
    }

    public void undoButton()
    {
        // OptionNum is restored before Replacement is called, so Replacement works on the restored
        // value.
        gm.OptionNum = gm.OptionNumTemp2;
        gm.Replacement();

    }

}
