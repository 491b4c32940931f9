// Stand-in for uScript's stock nodes used by the graphs. Graphs create them with new and drive them: they call an input
// method, read the output properties, subscribe to the output events and call Update (or DrivenDelay) every frame.
using System;
using UnityEngine;

// Waits Duration seconds (or one frame when SingleFrame). Immediate is true right after In; AfterDelay on the frame the wait ends.
public class uScriptAct_Delay : uScriptLogic
{
    float m_TimeLeft;
    bool m_Waiting, m_SingleFrame, m_Immediate, m_AfterDelay;

    public bool Immediate { get { return m_Immediate; } }
    public bool AfterDelay { get { return m_AfterDelay; } }

    public void In(float Duration, bool SingleFrame)
    {
        m_TimeLeft = Duration;
        m_SingleFrame = SingleFrame;
        m_Waiting = true;
        m_Immediate = true;
        m_AfterDelay = false;
    }

    // Counts one frame of time.
    public void Update()
    {
        m_Immediate = false;
        m_AfterDelay = false;
        if (!m_Waiting)
            return;
        m_TimeLeft -= Time.deltaTime;
        if (m_SingleFrame || m_TimeLeft <= 0f)
        {
            m_Waiting = false;
            m_AfterDelay = true;
        }
    }

    // Counts one frame; true while the delay runs and on the frame it ends (then AfterDelay is true).
    public bool DrivenDelay()
    {
        Update();
        return m_Waiting || m_AfterDelay;
    }
}

public class uScriptAct_SetBool : uScriptLogic
{
    public bool Out { get { return true; } }
    public void True(out bool Target) { Target = true; }
    public void False(out bool Target) { Target = false; }
}

public class uScriptCon_CompareBool : uScriptLogic
{
    bool m_Value;
    public bool True { get { return m_Value; } }
    public bool False { get { return !m_Value; } }
    public void In(bool Bool) { m_Value = Bool; }
}

public class uScriptCon_CompareInt : uScriptLogic
{
    int m_A, m_B;
    public bool GreaterThan { get { return m_A > m_B; } }
    public bool GreaterThanOrEqualTo { get { return m_A >= m_B; } }
    public bool EqualTo { get { return m_A == m_B; } }
    public bool NotEqualTo { get { return m_A != m_B; } }
    public bool LessThanOrEqualTo { get { return m_A <= m_B; } }
    public bool LessThan { get { return m_A < m_B; } }
    public void In(int A, int B) { m_A = A; m_B = B; }
}

public class uScriptCon_CompareString : uScriptLogic
{
    bool m_Same;
    public bool Same { get { return m_Same; } }
    public bool Different { get { return !m_Same; } }
    public void In(string A, string B) { m_Same = A == B; }
}

// Plays an animation on each target; Update raises Finished once none of them is playing it any more.
public class uScriptAct_PlayAnimation : uScriptLogic
{
    GameObject[] m_Targets;
    string m_Animation;

    public bool Out { get { return true; } }
    public event uScriptEventHandler Finished;

    public void In(GameObject[] Target, string Animation, float SpeedFactor, WrapMode AnimWrapMode, bool StopOtherAnimations)
    {
        m_Targets = Target;
        m_Animation = Animation;
        foreach (GameObject target in Target)
        {
            if (target == null || target.animation == null || target.animation[Animation] == null)
                continue;
            AnimationState state = target.animation[Animation];
            state.speed = SpeedFactor;
            state.wrapMode = AnimWrapMode;
            if (SpeedFactor < 0f && state.time == 0f)
                state.time = state.length;
            target.animation.Play(Animation, StopOtherAnimations ? PlayMode.StopAll : PlayMode.StopSameLayer);
        }
    }

    public void Update()
    {
        if (m_Targets == null)
            return;
        foreach (GameObject target in m_Targets)
            if (target != null && target.animation != null && target.animation.IsPlaying(m_Animation))
                return;
        m_Targets = null;
        if (Finished != null)
            Finished(this, new EventArgs());
    }
}

public class uScriptAct_SetAnimationSpeed : uScriptLogic
{
    public event uScriptEventHandler Out;

    public void In(GameObject target, string animationName, float speed)
    {
        if (target != null && target.animation != null && target.animation[animationName] != null)
            target.animation[animationName].speed = speed;
        if (Out != null)
            Out(this, new EventArgs());
    }
}

public class uScriptAct_ParticleSystem : uScriptLogic
{
    public bool Out { get { return true; } }

    public void StartEmitting(GameObject[] Target, bool ClearParticles)
    {
        foreach (ParticleSystem ps in Systems(Target))
        {
            if (ClearParticles)
                ps.Clear();
            ps.Play();
        }
    }

    public void StopEmitting(GameObject[] Target, bool ClearParticles)
    {
        foreach (ParticleSystem ps in Systems(Target))
        {
            ps.Stop();
            if (ClearParticles)
                ps.Clear();
        }
    }

    static System.Collections.Generic.List<ParticleSystem> Systems(GameObject[] targets)
    {
        System.Collections.Generic.List<ParticleSystem> list = new System.Collections.Generic.List<ParticleSystem>();
        foreach (GameObject target in targets)
            if (target != null && target.particleSystem != null)
                list.Add(target.particleSystem);
        return list;
    }
}

// Receives custom events sent to its object as the message "CustomEvent" and raises OnCustomEvent with them.
public class uScript_CustomEvent : MonoBehaviour
{
    public class CustomEventBoolArgs : EventArgs
    {
        public CustomEventBoolArgs(GameObject sender, string eventName, bool eventData) { Sender = sender; EventName = eventName; EventData = eventData; }
        public GameObject Sender { get; private set; }
        public string EventName { get; private set; }
        public bool EventData { get; private set; }
    }

    public delegate void CustomEventBoolHandler(object sender, CustomEventBoolArgs args);
    public event CustomEventBoolHandler OnCustomEvent;

    void CustomEvent(CustomEventBoolArgs args)
    {
        if (OnCustomEvent != null)
            OnCustomEvent(this, args);
    }
}
