/*
 * Keeps the background-music and effect switches and their two volumes. Awake publishes the
 * instance as Self. SetSaveData writes the four values as four lines of SaveData.txt under the
 * persistent data path, and GetSaveData reads them back by position, so both methods must keep the
 * same line order.
 */
using System.Globalization;
using System.IO;
using UnityEngine;

public class DataManager : MonoBehaviour
{

    public static DataManager Self;

    public bool IsBgAS = true;

    public bool IsEffectAS = true;

    private float BgASVolume = 1;

    private float EffectASVolume = 1;

    private string SavePath
    {
        get { return Application.persistentDataPath + "/SaveData.txt"; }
    }

    void Awake()
    {

        Self = this;
    }

    /// <summary>
    /// 设置背景音乐音量
    /// </summary>
    public void SetBgASVolume(float volume)
    {

        BgASVolume = volume;
    }

    /// <summary>
    /// 设置音效音量
    /// </summary>
    public void SetEffectASVolume(float volume)
    {

        EffectASVolume = volume;
    }

    /// <summary>
    /// 保存数据
    /// </summary>
    public void SetSaveData()
    {

        // Volumes use the invariant culture so the float.Parse calls below read them back in any
        // locale.
        File.WriteAllLines(SavePath, new string[]
        {
            IsBgAS.ToString(),
            BgASVolume.ToString(CultureInfo.InvariantCulture),
            IsEffectAS.ToString(),
            EffectASVolume.ToString(CultureInfo.InvariantCulture)
        });
    }

    /// <summary>
    /// 读取数据
    /// </summary>
    public void GetSaveData()
    {

        // With no file, the fields keep their current values, which are true and 1 unless set.
        if (!File.Exists(SavePath))
        {

            return;
        }

        string[] lines = File.ReadAllLines(SavePath);

        // A file with fewer than four lines, or an unparsable value, throws here.
        IsBgAS = bool.Parse(lines[0]);
        BgASVolume = float.Parse(lines[1], CultureInfo.InvariantCulture);
        IsEffectAS = bool.Parse(lines[2]);
        EffectASVolume = float.Parse(lines[3], CultureInfo.InvariantCulture);
    }
}
