/*
 * Saves player progress (how many levels are open, and a level-10 flag) as JSON text in a file
 * under Application.persistentDataPath, cached in a static field. GetData first creates the file
 * through WriteData when it is missing, then reads it and replaces the cache. WriteData rewrites
 * the file from the cache, or writes defaults when nothing is cached. Writelvl10 sets the flag and
 * raises the count from 9 to 10.
 */
using UnityEngine;
using System.IO;
public static class SaveAndLoad
{
    public static string datapath = Path.Combine(Application.persistentDataPath, "savedata.bin");
    /// <summary>
    /// Public so callers such as SelectControl can read it directly after calling GetData.
    /// </summary>
    public static SaveData _MySaveData;
    public static SaveData MySaveData
    {
        get
        {
            if (_MySaveData == null)
            {
                _MySaveData = GetData();

            }
            return _MySaveData;
        }
        // The setter is empty, so assigning to MySaveData has no effect; the cache changes only
        // through GetData or _MySaveData.
        set { }
    }
    public static void WriteData()
    {
        SaveData mySaveData = new SaveData()
        {
            
        };

        // When nothing is cached yet, as on the first GetData with no file, the defaults written
        // are level count 1 and flag false.
        if (_MySaveData != null)
        {
            mySaveData._lvlength = _MySaveData._lvlength;
            if (_MySaveData.islev10 == true)
            {
                mySaveData.islev10 = true;

            }
            else
            {
                mySaveData.islev10 = false;
            }
        }
        else
        {
            mySaveData._lvlength = 1;
            mySaveData.islev10 = false;
        }
        // FileMode.Create overwrites any existing file, so each write replaces the whole save.
        FileStream fileStream = new FileStream(datapath, FileMode.Create);
        StreamWriter writer = new StreamWriter(fileStream);
        writer.Write(JsonUtility.ToJson(mySaveData));
        writer.Close();
        Debug.Log("关卡长度存储了,现在为"+ mySaveData._lvlength);

    }
    public static SaveData  GetData()
    {


        if (!File.Exists(datapath))
        {
            WriteData();
        }
        FileStream fileStream = new FileStream(datapath,FileMode.Open);
        StreamReader reader = new StreamReader(fileStream);
        // Reads from disk on every call, even when a cached value exists, and replaces the cache
        // with what was read.
        _MySaveData = JsonUtility.FromJson<SaveData>(reader.ReadToEnd());
        reader.Close();
        Debug.Log("关卡长度读取了,现在为" + _MySaveData._lvlength);
        return _MySaveData;
    }

    /// <summary>
    /// Needs _MySaveData to be set first, since it reads _lvlength. A count of 9 becomes 10; any
    /// other count, e.g. 12 or 5, is kept unchanged. In every case the flag is stored as true.
    /// </summary>
    public static void Writelvl10()
    {
        SaveData mySaveData = new SaveData()
        {

        };

       
            if (_MySaveData._lvlength == 9)
            {
                mySaveData._lvlength = 10;
            }
            else
            {
                mySaveData._lvlength = _MySaveData._lvlength;
            }
            mySaveData.islev10 = true;
        
       
        
        FileStream fileStream = new FileStream(datapath, FileMode.Create);
        StreamWriter writer = new StreamWriter(fileStream);
        writer.Write(JsonUtility.ToJson(mySaveData));
        writer.Close();
        Debug.Log("第十关判定为"+mySaveData.islev10.ToString());
    }




}
[System.Serializable]
public class SaveData
{
    public int _lvlength = 1;
    public bool islev10;
}
