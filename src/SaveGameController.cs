using System.Globalization;
using UnityEngine;

/// <summary>
/// Writes GameManager's lasting state to PlayerPrefs, each field under its own name. Arrays are
/// saved as one string in the invariant culture, so they read back the same on every device.
/// </summary>
public class SaveGameController
{
    public static void SaveAllGame()
    {
        PlayerPrefs.SetInt("rate", GameManager.rate);
        PlayerPrefs.SetInt("Tutorial", GameManager.Tutorial);
        PlayerPrefs.SetInt("key_sound", GameManager.key_sound);
        PlayerPrefs.SetInt("key_music", GameManager.key_music);
        PlayerPrefs.SetInt("key_stage", GameManager.key_stage);
        PlayerPrefs.SetInt("key_stageHard", GameManager.key_stageHard);
        PlayerPrefs.SetInt("totalCoin", GameManager.totalCoin);
        PlayerPrefs.SetInt("totalGem", GameManager.totalGem);
        PlayerPrefs.SetInt("totalPoint", GameManager.totalPoint);
        PlayerPrefs.SetInt("idplayer", GameManager.idplayer);
        PlayerPrefs.SetInt("BonusGift", GameManager.BonusGift);
        PlayerPrefs.SetInt("countAds", GameManager.countAds);
        PlayerPrefs.SetInt("ExpDie", GameManager.ExpDie);

        // The overload is chosen by the field's array type: int arrays get the ',' form and
        // Vector4 arrays get the ';' form.
        SaveArray("levelPlayer", GameManager.levelPlayer);
        SaveArray("levelSpecialHr", GameManager.levelSpecialHr);
        SaveArray("IncreaseSpecial", GameManager.IncreaseSpecial);
        SaveArray("complete", GameManager.complete);
        SaveArray("numberBookExp", GameManager.numberBookExp);
        SaveArray("ExpPlayer", GameManager.ExpPlayer);
        SaveArray("openSpecial", GameManager.openSpecial);
        SaveArray("progressMission", GameManager.progressMission);
        SaveArray("receive", GameManager.receive);
        SaveArray("progressMissionDaily", GameManager.progressMissionDaily);
        SaveArray("receiveDaily", GameManager.receiveDaily);
        SaveArray("Stars", GameManager.Stars);
        SaveArray("StarsHard", GameManager.StarsHard);

        SaveArray("levelSkill", GameManager.levelSkill);
        SaveArray("bonusGiftStars", GameManager.bonusGiftStars);
        SaveArray("bonusGiftStarsHard", GameManager.bonusGiftStarsHard);

        PlayerPrefs.Save();
    }

    // Values separated by ','.
    static void SaveArray(string key, int[] values)
    {
        // values must not be null, because its Length is read first. An empty array saves an empty
        // string.
        string[] parts = new string[values.Length];
        for (int i = 0; i < values.Length; i++)
        {
            // Invariant culture turns {3, -1, 0} into "3,-1,0" whatever the device's culture.
            parts[i] = values[i].ToString(CultureInfo.InvariantCulture);
        }
        PlayerPrefs.SetString(key, string.Join(",", parts));
    }

    // Vectors separated by ';', their x, y, z and w by ','.
    static void SaveArray(string key, Vector4[] values)
    {
        string[] parts = new string[values.Length];
        for (int i = 0; i < values.Length; i++)
        {
            // Invariant culture writes 1.5 as "1.5". Under a culture such as de-DE it would be
            // "1,5" and add a false field. Two vectors (1.5,1,1,1) and (1,1,1,1) give
            // "1.5,1,1,1;1,1,1,1".
            parts[i] = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", values[i].x, values[i].y, values[i].z, values[i].w);
        }
        PlayerPrefs.SetString(key, string.Join(";", parts));
    }
}
