using System.IO;
using System.Xml.Serialization;
using System.Threading;
using System;
using UnityEngine;

public class SaveThread
{
    SaveManager.SerialiseData DataToSave;
    string SavePath;
    Thread TheThread;
    EventWaitHandle ewh;
    bool IsSaving;
    Mutex IsSavingMutex;

    /// <summary>
    /// Writes SerialiseData as XML on a background thread; StartSaving hands over the data and
    /// path, then signals the AutoResetEvent.
    /// </summary>
    public SaveThread()
    {
        TheThread = new Thread(ThreadFunc);
        // As a background thread it does not keep the process alive on exit.
        TheThread.IsBackground = true;

        ewh = new AutoResetEvent(false);

        // Takes the first of two named mutexes it can get without waiting; names are system-wide,
        // so if both are held IsSaving stays false and the loop never runs.
        for(int i = 0; i < 2; ++i )
        {
            IsSaving = false;
            IsSavingMutex = new Mutex(false, "SaveThread" + i);

            if (IsSavingMutex.WaitOne(0))
            {
                IsSaving = true;
                break;
            }
        }

        TheThread.Start();
    }

    public void StartSaving(SaveManager.SerialiseData data, string path)
    {
        SavePath = path;
        DataToSave = data;
        ewh.Set();
    }

    public void WaitForSaveComplete()
    {
        IsSavingMutex.WaitOne();
    }

    private void ThreadFunc()
    {
        while(IsSaving)
        {
            FileStream Stream;

            try
            {
                //create the save file - delete the existing one if necessary
                Stream = File.Create(SavePath);

                XmlSerializer mySerializer = new XmlSerializer(typeof(SaveManager.SerialiseData));
                MemoryStream memStream = new MemoryStream();

                mySerializer.Serialize(memStream, DataToSave);
                memStream.WriteTo(Stream);

                Stream.Close();
            }
            catch(Exception e)
            {
                Debug.LogError("Save error: " + e.ToString());
            }
            finally
            {
                IsSavingMutex.ReleaseMutex();
                //wait for a new req
                ewh.WaitOne();
                IsSavingMutex.WaitOne();
            }
        }
    }
}
