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
    volatile bool SavePending = false;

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

        // Picks the first of two named mutexes it can get without waiting (names are system-wide)
        // and lets it go at once: a mutex is released by the thread that took it, and the worker
        // takes it for each save.
        for(int i = 0; i < 2; ++i )
        {
            IsSaving = false;
            IsSavingMutex = new Mutex(false, "SaveThread" + i);

            if (IsSavingMutex.WaitOne(0))
            {
                IsSaving = true;
                IsSavingMutex.ReleaseMutex();
                break;
            }
        }

        TheThread.Start();
    }

    public void StartSaving(SaveManager.SerialiseData data, string path)
    {
        SavePath = path;
        DataToSave = data;
        SavePending = true;
        ewh.Set();
    }

    public void WaitForSaveComplete()
    {
        while (SavePending && IsSaving)
            Thread.Sleep(1);
        IsSavingMutex.WaitOne();
        IsSavingMutex.ReleaseMutex();
    }

    private void ThreadFunc()
    {
        // Nothing is written before the first request has set a path.
        ewh.WaitOne();
        IsSavingMutex.WaitOne();

        while(IsSaving)
        {
            FileStream Stream;

            try
            {
                SavePending = false;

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
