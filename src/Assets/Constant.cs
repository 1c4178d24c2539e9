/*
 * Reads the sound and music switches from PlayerPrefs: a stored 0 or a missing key means on, and
 * any other value means off.
 */
using UnityEngine;

public class Constant : MonoBehaviour
{
    public static bool IsSoundOn()
    {
        if (PlayerPrefs.GetInt("IsSoundOn", 0) == 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static bool IsMusicOn()
    {
        if (PlayerPrefs.GetInt("IsMusicOn", 0) == 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Writes 1 only when no value exists yet.
    /// </summary>
    private static void Initialize()
    {
        if (!PlayerPrefs.HasKey("TotalLevelsUnlock"))
        {
            PlayerPrefs.SetInt("TotalLevelsUnlock", 1);
        }
    }
}
