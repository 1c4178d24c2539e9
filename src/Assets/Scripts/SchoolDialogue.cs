/*
 * Plays a two-character conversation as typed text. Start types the first string for the second
 * character, and each ButtonCountPress swaps the speaker and types the next string. TypeText
 * writes one character every 0.1 seconds into the speaker's text box and toggles the animators
 * around page breaks. When a string is finished it shows the continue prompt and the panel.
 * checkDialouge tracks who is speaking and dialougeCount which string comes next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SchoolDialogue : MonoBehaviour
{
    public Animator animTalk1, animTalk2;
    public GameObject DialougeChar1, DialougeChar2, NextButton, NextDialouge, panel;
    public string dialouge1,dialouge2,dialouge3, dialouge4, dialouge5, dialouge6, dialouge7, dialouge8;
  
    public Text textComp, textComp2;
    /// <summary>
    /// 0 means the second character speaks into textComp2; 1 means the first character speaks into
    /// textComp.
    /// </summary>
    int checkDialouge;
    int dialougeCount = 1;
    // Start is called before the first frame update
    void Start()
    {
        animTalk1.enabled = false;
        animTalk2.enabled = false;
        ActiveDialoges();
        panel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void ActiveDialoges()
    {
        DialougeChar2.SetActive(true);
        StartCoroutine(TypeText(dialouge1));
        animTalk2.enabled = true;
    }

    IEnumerator TypeText(string dialouge)
    {
        foreach (char letter in dialouge.ToCharArray())
        {
            char chr = letter;

            // An asterisk in the inspector string works as a page break, the same as a real
            // newline.
            if (chr == '*')
            {
                chr = '\n';
            }

            if (chr == '\n')
            {
                animTalk2.enabled = false;
                animTalk1.enabled = false;
                // At a break both animators stop for two seconds. Then the current speaker resumes
                // and both boxes are cleared. The break character is still appended below, so each
                // new page starts with a newline.
                yield return new WaitForSeconds(2);
                if (checkDialouge == 1)
                {
                    animTalk1.enabled = true;
                }
                else
                {
                    animTalk2.enabled = true;
                }
                textComp.text = string.Empty;
                textComp2.text = string.Empty;
            }
            if (checkDialouge == 0)
            {
                textComp2.text += chr;
            }
            else
            {
                textComp.text += chr;
            }
            // At 0.1 s per character, a 40-character string takes about four seconds, plus two
            // seconds for each break.
            yield return new WaitForSeconds(0.1f);
        }
        NextDialouge.SetActive(true);
        animTalk1.enabled = false;
        animTalk2.enabled = false;
        panel.SetActive(true);
    }



    /// <summary>
    /// Example: the first press moves from count 1 and speaker 0 to count 2 and speaker 1, so the
    /// first character types dialouge2 into textComp. The next press switches back to the second
    /// character for dialouge3.
    /// </summary>
    public void ButtonCountPress()
    {
        textComp.text = string.Empty;
        textComp2.text = string.Empty;
        NextDialouge.SetActive(false);
        if (checkDialouge == 0)
        {
            print("Character 1 is talking" + dialougeCount);
            animTalk2.enabled = false;
            animTalk1.enabled = true;
            DialougeChar2.SetActive(false);
            DialougeChar1.SetActive(true);
            dialougeCount++;
            checkDialouge = 1;
        }
        else if (checkDialouge == 1)
        {
            print("Character 2 is talking" + dialougeCount);
            animTalk1.enabled = false;
            DialougeChar2.SetActive(true);
            DialougeChar1.SetActive(false);
            animTalk2.enabled = true;
            dialougeCount++;
            checkDialouge = 0;
        }

        switch (dialougeCount)
        {
            case 2:
                StartCoroutine(TypeText(dialouge2));
                break;
            case 3:
                StartCoroutine(TypeText(dialouge3));
                break;
            case 4:
                StartCoroutine(TypeText(dialouge4));
                break;
            case 5:
                StartCoroutine(TypeText(dialouge5));
                break;
            case 6:
                StartCoroutine(TypeText(dialouge6));
                break;
            // Reached once the count hits 7, which is the sixth press. The conversation ends with
            // both characters hidden and the next button and panel shown.
            default:
                animTalk1.enabled = false;
                animTalk2.enabled = false;
                DialougeChar1.SetActive(false);
                DialougeChar2.SetActive(false);
                NextButton.SetActive(true);
                panel.SetActive(true);
                break;
        }
    }





 }
