using UnityEngine;

public class GameManager : MonoBehaviour
{
    public GameObject[] DoneButtons;
    public int OptionNum, OptionNumTemp2;

    // Puts option OptionNum on the part of the shown character that the selected category dresses.
    public void Replacement()
    {
        CanvasController cc = FindObjectOfType<CanvasController>();
        Transform part = cc.Chr[cc.character - 1].transform.GetChild(cc.SelectButon);
        for (int i = 0; i < part.childCount; i++)
        {
            GameObject option = part.GetChild(i).gameObject;
            if (option.activeSelf)
            {
                OptionNumTemp2 = i;
            }
            option.SetActive(i == OptionNum);
        }
    }
}
