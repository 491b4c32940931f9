// Stand-in for iTweenEvent (iTween's visual-editor add-on): a named tween description on an object, played through iTween.
using System.Collections;
using UnityEngine;

public class iTweenEvent : MonoBehaviour
{
    public enum TweenType { Move, Rotate, Value }

    public string tweenName = "";
    public TweenType type = TweenType.Move;
    // iTween arguments: position (Move) / rotation (Rotate) / from, to, onupdate (Value); time, easetype, oncomplete...
    public Hashtable values = new Hashtable();

    public static iTweenEvent GetEvent(string objectName, string eventName)
    {
        GameObject obj = GameObject.Find(objectName);
        if (obj != null)
            foreach (iTweenEvent e in obj.GetComponents<iTweenEvent>())
                if (e.tweenName == eventName)
                    return e;
        throw new System.ArgumentException("No tween with the name '" + eventName + "' could be found on the GameObject named '" + objectName + "'");
    }

    public void Play()
    {
        if (type == TweenType.Value)
            iTween.ValueTo(gameObject, values);
        else
            iTween.Launch(gameObject, type == TweenType.Move ? iTween.Kind.Move : iTween.Kind.Rotate, values);
    }
}
