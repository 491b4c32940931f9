/*
 * Saves the public bool, string and int fields of each uScriptLogic component on this object and
 * its children, using reflection, and tags each value with the field name and the name of its
 * logic's GameObject. On load, each logic found gets back every stored value whose owner name,
 * field name and type match, and OnUScriptLoaded is raised for it afterwards. Fields of any other
 * type are not saved.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;

[AddComponentMenu("Common/Savers/uScript State Saver")]
public class uScriptStateSaver : SaveableComponent
{
    public class uScriptStateSaveData : ComponentSaveBase
    {
        /// <summary>
        /// XmlSerializer writes each pair as an element of its own, and the parameterless
        /// constructor lets it create pairs on load.
        /// </summary>
        public class ValuePair<T>
        {
            public string Owner;
            public string Name;
            public T Value;

            public ValuePair()
            {
            }

            public ValuePair(string owner, string name, T value)
            {
                Owner = owner;
                Name = name;
                Value = value;
            }

            public ValuePair(FieldInfo info, object obj, string owner)
            {
                // The cast unboxes the field's value; callers pass only fields whose type is
                // exactly T.
                Value = (T)info.GetValue(obj);
                Name = info.Name;
                Owner = owner;
            }

            public void SetOnObject(object obj, string owner)
            {
                // A value is applied only when its stored owner equals the given owner and the object
                // has a field of that name and type (another logic type under the same owner, or a
                // field since removed, has none).
                FieldInfo field = obj.GetType().GetField(Name);
                // Matching uses the GameObject name and field name only, so two logic components
                // under one name share values, and when several entries match, the last one
                // applied wins.
                if (Owner == owner && field != null && field.FieldType == typeof(T))
                {
                    field.SetValue(obj, Value);
                }
            }
        }

        public List<ValuePair<bool>> BoolValues;
        public List<ValuePair<string>> StringValues;
        public List<ValuePair<int>> IntValues;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        uScriptStateSaveData data = new uScriptStateSaveData();

        // The lists are created here along with the record, since SaveData clears and refills them
        // but never creates them.
        data.BoolValues = new List<uScriptStateSaveData.ValuePair<bool>>();
        data.StringValues = new List<uScriptStateSaveData.ValuePair<string>>();
        data.IntValues = new List<uScriptStateSaveData.ValuePair<int>>();

        return data;
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        uScriptStateSaveData data = (uScriptStateSaveData)baseData;

        // GetComponentsInChildren covers this object and its active children, so logic on an
        // inactive child is not saved.
        uScriptLogic[] UscriptObjects = GetComponentsInChildren<uScriptLogic>();

        // The record is reused from save to save, so it is refilled.
        data.BoolValues.Clear();
        data.StringValues.Clear();
        data.IntValues.Clear();

        // Entries are tagged with the logic's GameObject name, and load matches them the same way.
        foreach (uScriptLogic logic in UscriptObjects)
            SerialiseUscriptLogic(logic, name, data);
    }

    void SerialiseUscriptLogic(uScriptLogic logic, string name, uScriptStateSaveData data)
    {
        // GetFields() with no flags returns only public fields, including public static ones, so
        // private fields are never saved.
        FieldInfo[] variableInfo = logic.GetType().GetFields();

        foreach (FieldInfo variable in variableInfo)
        {
            if (variable.FieldType == typeof(bool))
                data.BoolValues.Add(new uScriptStateSaveData.ValuePair<bool>(variable, logic, logic.gameObject.name));
            else if (variable.FieldType == typeof(string))
                data.StringValues.Add(new uScriptStateSaveData.ValuePair<string>(variable, logic, logic.gameObject.name));
            else if (variable.FieldType == typeof(int))
                data.IntValues.Add(new uScriptStateSaveData.ValuePair<int>(variable, logic, logic.gameObject.name));
        }
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        uScriptStateSaveData data = (uScriptStateSaveData)baseData;

        // This uses the same lookup as saving, and entries whose logic is not found now are
        // ignored.
        uScriptLogic[] UscriptObjects = GetComponentsInChildren<uScriptLogic>();

        foreach (uScriptLogic logic in UscriptObjects)
        {
            DeserialiseUscriptLogic(logic, logic.gameObject.name, data);

            // Raised once for each logic, right after its values are applied.
            if (OnUScriptLoaded != null)
                OnUScriptLoaded(logic);
        }
    }

    void DeserialiseUscriptLogic(uScriptLogic logic, string name, uScriptStateSaveData data)
    {
        foreach (uScriptStateSaveData.ValuePair<bool> pair in data.BoolValues)
            pair.SetOnObject(logic, name);

        foreach (uScriptStateSaveData.ValuePair<string> pair in data.StringValues)
            pair.SetOnObject(logic, name);

        foreach (uScriptStateSaveData.ValuePair<int> pair in data.IntValues)
            pair.SetOnObject(logic, name);
    }

    public delegate void OnLoadEvent(uScriptLogic logic);
    [FriendlyName("On UScript Load")]
    public event OnLoadEvent OnUScriptLoaded;
}
