using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System;
using UnityEngine;

public class SaveManager : MonoBehaviour
{
    public static SaveManager Instance = null;
	
    private bool SaveRequested = false;
    private bool MainSaveLoaded = false;

    public class SerialiseData
    {
		//pieces of data
		public int Version;
		public List<SaveableComponent.ComponentSaveBase> Components;
    }

    SaveThread Saver;

    Dictionary<string, SaveableComponent> Savers;

    public void Awake()
    {
        SaveManager.Instance = this;
        Saver = new SaveThread();
    }

    // The scene's savers are registered when it starts, and its main save is put back once every
    // object has started; a requested save is written at the end of the frame.
    void Start()
    {
        RegisterSavers();
    }

    void Update()
    {
        if (!MainSaveLoaded)
        {
            MainSaveLoaded = true;
            LoadMainSave(Application.loadedLevelName);
        }
    }

    void LateUpdate()
    {
        SaveIfRequested();
    }

    // Savers are keyed by object and component, so several savers on one GameObject each keep their record.
    static string SaverKey(string objectName, string componentName)
    {
        return objectName + "/" + componentName;
    }

    // Counts the white space and null bytes at the end of the first length bytes of data.
    static int CountTrailingBlanks(byte[] data, int length)
    {
        int TrailingBlanks = 0;
        while (TrailingBlanks < length && (Char.IsWhiteSpace((char)data[length - 1 - TrailingBlanks]) || data[length - 1 - TrailingBlanks] == '\0'))
        {
            TrailingBlanks++;
        }
        return TrailingBlanks;
    }

    public void RequestSave()
    {
        SaveRequested = true;
    }

    public void RegisterSavers()
    {
        Savers = new Dictionary<string, SaveableComponent>();

        SaveableComponent[] FoundSavers = FindObjectsOfType(typeof(SaveableComponent)) as SaveableComponent[];

        foreach (SaveableComponent o in FoundSavers)
        {
            if (!Savers.ContainsKey(SaverKey(o.name, o.GetType().Name)))
			{
                Savers.Add(SaverKey(o.name, o.GetType().Name), o);
                o.OnRegisterSavers();
			}
        }
    }

    public void RegisterSaver(SaveableComponent saver)
    {
        Savers.Add(SaverKey(saver.name, saver.GetType().Name), saver);
        saver.OnRegisterSavers();
    }

    public void LoadMainSave(string sceneName)
    {
        FileStream Stream;

#if UNITY_WEBPLAYER
        return;
#endif

		string path = Application.persistentDataPath;
        path += "/" + sceneName;

        // check main path exists
        if (!Directory.Exists(path))
        {
            return;
        }
        
        // get file paths
        string MainPath = path + "/MainSaveFile.xml";
        
        //check main file exists
        if (!File.Exists(MainPath))
        {
            return;
        }
            
        Debug.Log("loading main save on scene: " + sceneName);
        Stream = File.Open(MainPath, FileMode.Open);

        SerialiseData LatestDataLoaded = null;
        XmlSerializer mySerializer = new XmlSerializer(typeof(SerialiseData));

        // load stream into memory for parser
        int StreamLength = (int)Stream.Length;
        byte[] loadedMem = new byte[StreamLength + 10];

        Stream.Read(loadedMem, 0, StreamLength);
        Stream.Close();

        int TrailingBlanks = CountTrailingBlanks(loadedMem, StreamLength);

        // a blank file (left by a save that failed) holds no save
        if (TrailingBlanks == StreamLength)
        {
            return;
        }

        MemoryStream memStream = new MemoryStream(loadedMem, 0, StreamLength - TrailingBlanks);
        memStream.Position = 0;
        XmlReaderSettings readerSettings = new XmlReaderSettings();
        readerSettings.XmlResolver = null;
        LatestDataLoaded = (SerialiseData)mySerializer.Deserialize(XmlReader.Create(memStream, readerSettings));

        foreach (SaveableComponent.ComponentSaveBase o in LatestDataLoaded.Components)
        {
            if (Savers.ContainsKey(SaverKey(o.ObjectName, o.ComponentName)))
                Savers[SaverKey(o.ObjectName, o.ComponentName)].LoadData(o, LatestDataLoaded.Version);
            else
                Debug.LogError("Load Error: Cannot find " + o.ObjectName);
        }
    }

    public void LoadDevSave(string name)
    {
        if (!File.Exists(name))
        {
            return;
        }

        FileStream Stream;

        Debug.Log("loading dev save");
        Stream = File.Open(name, FileMode.Open);

        SerialiseData LatestDataLoaded = null;
        XmlSerializer mySerializer = new XmlSerializer(typeof(SerialiseData));

        // load stream into memory for parser
        int StreamLength = (int)Stream.Length;
        byte[] loadedMem = new byte[StreamLength + 10];

        Stream.Read(loadedMem, 0, StreamLength);
        Stream.Close();

        int TrailingBlanks = CountTrailingBlanks(loadedMem, StreamLength);

        // a blank file (left by a save that failed) holds no save
        if (TrailingBlanks == StreamLength)
        {
            return;
        }

        MemoryStream memStream = new MemoryStream(loadedMem, 0, StreamLength - TrailingBlanks);
        memStream.Position = 0;
        XmlReaderSettings readerSettings = new XmlReaderSettings();
        readerSettings.XmlResolver = null;
        LatestDataLoaded = (SerialiseData)mySerializer.Deserialize(XmlReader.Create(memStream, readerSettings));

        foreach (SaveableComponent.ComponentSaveBase o in LatestDataLoaded.Components)
        {
            if (Savers.ContainsKey(SaverKey(o.ObjectName, o.ComponentName)))
                Savers[SaverKey(o.ObjectName, o.ComponentName)].LoadData(o, LatestDataLoaded.Version);
            else
                Debug.LogError("Load Error: Cannot find " + o.ObjectName);
        }
    }

    public void DeleteDevSave(string name)
    {
        File.Delete(name);
    }

    public void LoadReplaySave(string sceneName)
    {
        Debug.LogError("Implement Load replay");
    }

    public void SaveIfRequested()
    {
        if (SaveRequested == false)
            return;

        SaveRequested = false;
        
        SerialiseData LatestDataToSave = new SerialiseData();
		LatestDataToSave.Version = 100;
        LatestDataToSave.Components = new List<SaveableComponent.ComponentSaveBase>();

        foreach (SaveableComponent o in Savers.Values)
        {
            LatestDataToSave.Components.Add(o.m_CompData);
        }

        Saver.WaitForSaveComplete();
        foreach (SaveableComponent o in Savers.Values)
            o.UpdateSaveData();

        string path = Application.persistentDataPath;
        path += "/" + Application.loadedLevelName;

        Debug.Log(path);

        // create main dir if it doesn't exist
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }

        // check path still isn't valid
        if (!Directory.Exists(path))
        {
            return;
        }

        Saver.StartSaving(LatestDataToSave, path + "/MainSaveFile.xml");
    }

    public void CreateDevSave(string name)
    {
        string path = Application.persistentDataPath;

        if (name == "")
        {
            int index = 0;
            while (File.Exists(path + "/MainSaveFile" + index + ".xml"))
                index++;

            name = path + "/MainSaveFile" + index + ".xml";
        }
        else
        {
            Debug.LogError("Creating dev save end with a double underscore to not overwite another dev save");
        }

        SerialiseData LatestDataToSave = new SerialiseData();
		LatestDataToSave.Version = 100;
        LatestDataToSave.Components = new List<SaveableComponent.ComponentSaveBase>();

        foreach (SaveableComponent o in Savers.Values)
        {
            LatestDataToSave.Components.Add(o.m_CompData);
        }

        Saver.WaitForSaveComplete();
        foreach (SaveableComponent o in Savers.Values)
            o.UpdateSaveData();
        Saver.StartSaving(LatestDataToSave, name);
    }

    public void DeleteAllSaveGames(string sceneName)
    {
        string path = Application.persistentDataPath;
        path += "/" + sceneName;

        if (!Directory.Exists(path))
        {
            return;
        }
        
        // get file paths
        string MainPath = path + "/MainSaveFile.xml";
        
        //check main file exists
        if (File.Exists(MainPath))
        {
            File.Delete(MainPath);
        }

        //Delete dev saves
        DirectoryInfo info = new DirectoryInfo(path);
        FileInfo[] files = info.GetFiles("*.xml");

        foreach (FileInfo file in files)
            File.Delete(file.FullName);
    }

    public void OnDestroy()
    {
        Saver.WaitForSaveComplete();
    }

    public void OnApplicationPause()
    {
        RequestSave();
        SaveIfRequested();
    }
}
