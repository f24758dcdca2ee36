/*
 * Static helpers backed by Unity PlayerPrefs store int lists as comma-joined strings and bools as
 * 0/1 ints, plus one helper that leaves a level by loading a chooser scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class Util : MonoBehaviour
{
    /// <summary>
    /// 将List<int>保存到playerpref中
    /// </summary>
    /// <param name="key">key</param>
    /// <param name="list">List</param>
    public static void SaveListInt(string key, List<int> list)
    {
        List<string> temp = new List<string>();
        foreach (int i in list)
        {
            temp.Add(i.ToString());
        }
        // Example: [3, 7] is stored as "3,7"; an empty list is stored as an empty string, which
        // LoadListInt maps back to an empty list.
        PlayerPrefs.SetString(key, string.Join(",", temp.ToArray()));
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 从Playerpref中加载保存的数据并转换成List<int>
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>List<int></returns>
    public static List<int> LoadListInt(string key)
    {
        string temp = PlayerPrefs.GetString(key, string.Empty);
        // A missing key also yields the empty default, so both cases return a new empty list; any
        // piece that is not an integer makes int.Parse throw.
        if (temp.Equals(string.Empty))
        {
            return new List<int>();
        }
        string[] split = temp.Split(',');
        List<int> result = new List<int>();
        foreach (string t in split)
        {
            result.Add(int.Parse(t));
        }
        return result;
    }

    /// <summary>
    /// 读取bool数据
    /// </summary>
    /// <param name="key">key</param>
    /// <param name="defaultValue">默认值</param>
    public static bool GetBool(string key, bool defaultValue)
    {
        // -2 marks a missing key; stored values other than 0 and 1 also fall back to defaultValue.
        var stored = PlayerPrefs.GetInt(key, -2);
        if (stored == -2) return defaultValue;
        if (stored == 0) return false;
        if (stored == 1) return true;
        return defaultValue;
    }

    /// <summary>
    /// 保存bool数据
    /// </summary>
    public static void SetBool(string key, bool value)
    {
        // Unlike SaveListInt, this does not call PlayerPrefs.Save.
        if (value) PlayerPrefs.SetInt(key, 1);
        else PlayerPrefs.SetInt(key, 0);
    }


    /// <summary>
    /// 模拟关卡的返回键被点击
    /// </summary>
    public static void SimulationLevelBackButtonClicked()
    {
        // Stops pending Invoke calls on the current level controller before the scene is left.
        GameController.GetGameController().currentBackgroundLevelController.CancelInvoke();

        if (GameController.GetGameController().isEndlessMode)
        {
            SceneManagerController.LoadScene("DifficultyChoose");
        }
        else
        {
            SceneManagerController.LoadScene("LevelChoose");
        }
    }
}
