/*
 * Runs a wired chain of game actions when StartPrism is called. First it runs a LockFaceAction, an
 * UnlockFaceAction and a SetPuzzleStateAction, then plays a saved animation, calls
 * Prism_Scipts.Instance.FocusOnFace and finally starts a delay. Every step is a private Relay_
 * method that calls one action object or Prism_Scipts method; when that call returns false it
 * calls the next relay, and a true return ends that branch. Other chains are reached through
 * Relay_In_38, Relay_In_44, Relay_In_51 and the event-forwarding handlers. They start auto-moves
 * and raise SolvedPrism, or turn ToggleVisibility targets off and on and save progress.
 * Epilogue_Prism_Component creates the graph in Awake and forwards Unity's Start, Update and
 * OnDestroy to it.
 */
using System;
using UnityEngine;

#pragma warning disable 0219
/// <summary>
/// Serializable lets Unity serialize this graph object when it is held in the public uScript field
/// of Epilogue_Prism_Component.
/// </summary>
[FriendlyName("Epilogue_Prisms", "")]
[NodePath("Graphs")]
[System.SerializableAttribute()]
public class Epilogue_Prism : uScriptLogic
{

   /// <summary>
   /// The constructor does nothing; every action object is created by its field initializer, so
   /// each graph instance gets its own set of action nodes and their state.
   /// </summary>
   public Epilogue_Prism () {}

   /// <summary>
   /// Holds the GameObject that the owning component passes through SetParent.
   /// </summary>
   private GameObject parentGameObject;

   private uScript_GUI thisScriptsOnGuiListener;

   private GameObject local_1_UnityEngine_GameObject;
   private GameObject local_1_UnityEngine_GameObject_previous;
   private GameObject local_3_UnityEngine_GameObject;
   private GameObject local_3_UnityEngine_GameObject_previous;
   private GameObject local_6_UnityEngine_GameObject;
   private GameObject local_6_UnityEngine_GameObject_previous;
   private GameObject local_8_UnityEngine_GameObject;
   private GameObject local_8_UnityEngine_GameObject_previous;
   private GameObject local_9_UnityEngine_GameObject;
   private GameObject local_9_UnityEngine_GameObject_previous;
   private GameObject local_10_UnityEngine_GameObject;
   private GameObject local_10_UnityEngine_GameObject_previous;
   private GameObject local_11_UnityEngine_GameObject;
   private GameObject local_11_UnityEngine_GameObject_previous;
   private GameObject local_15_UnityEngine_GameObject;
   private GameObject local_15_UnityEngine_GameObject_previous;
   private GameObject local_16_UnityEngine_GameObject;
   private GameObject local_16_UnityEngine_GameObject_previous;
   private GameObject local_23_UnityEngine_GameObject;
   private GameObject local_23_UnityEngine_GameObject_previous;
   private GameObject local_24_UnityEngine_GameObject;
   private GameObject local_24_UnityEngine_GameObject_previous;
   private GameObject local_25_UnityEngine_GameObject;
   private GameObject local_25_UnityEngine_GameObject_previous;
   private GameObject local_26_UnityEngine_GameObject;
   private GameObject local_26_UnityEngine_GameObject_previous;
   private GameObject local_28_UnityEngine_GameObject;
   private GameObject local_28_UnityEngine_GameObject_previous;
   private GameObject local_30_UnityEngine_GameObject;
   private GameObject local_30_UnityEngine_GameObject_previous;
   private GameObject local_33_UnityEngine_GameObject;
   private GameObject local_33_UnityEngine_GameObject_previous;
   private GameObject local_34_UnityEngine_GameObject;
   private GameObject local_34_UnityEngine_GameObject_previous;
   private GameObject local_36_UnityEngine_GameObject;
   private GameObject local_36_UnityEngine_GameObject_previous;
   private GameObject local_37_UnityEngine_GameObject;
   private GameObject local_37_UnityEngine_GameObject_previous;
   private GameObject local_39_UnityEngine_GameObject;
   private GameObject local_39_UnityEngine_GameObject_previous;
   private GameObject local_40_UnityEngine_GameObject;
   private GameObject local_40_UnityEngine_GameObject_previous;
   private GameObject local_41_UnityEngine_GameObject;
   private GameObject local_41_UnityEngine_GameObject_previous;
   private GameObject local_42_UnityEngine_GameObject;
   private GameObject local_42_UnityEngine_GameObject_previous;
   private GameObject local_43_UnityEngine_GameObject;
   private GameObject local_43_UnityEngine_GameObject_previous;
   private GameObject local_47_UnityEngine_GameObject;
   private GameObject local_47_UnityEngine_GameObject_previous;
   private GameObject local_49_UnityEngine_GameObject;
   private GameObject local_49_UnityEngine_GameObject_previous;
   private GameObject local_50_UnityEngine_GameObject;
   private GameObject local_50_UnityEngine_GameObject_previous;
   private GameObject local_52_UnityEngine_GameObject;
   private GameObject local_52_UnityEngine_GameObject_previous;
   private GameObject local_54_UnityEngine_GameObject;
   private GameObject local_54_UnityEngine_GameObject_previous;
   private GameObject local_58_UnityEngine_GameObject;
   private GameObject local_58_UnityEngine_GameObject_previous;
   private GameObject local_60_UnityEngine_GameObject;
   private GameObject local_60_UnityEngine_GameObject_previous;

   /// <summary>
   /// Each action node has one action instance, the fields passed to its In call and an Out flag.
   /// The number suffix ties these fields to the relay methods with the same suffix; for example,
   /// Relay_In_2 uses the _2 fields.
   /// </summary>
   private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_2 = new PlaySavedAnimationAction();
   private GameObject[] logic_PlaySavedAnimationAction_Target_2;
   private string logic_PlaySavedAnimationAction_Animation_2;
   private float logic_PlaySavedAnimationAction_SpeedFactor_2;
   private WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_2;
   private bool logic_PlaySavedAnimationAction_StopOtherAnimations_2;
   private bool logic_PlaySavedAnimationAction_BlockInput_2;
   private bool logic_PlaySavedAnimationAction_Out_2;

   private LockFaceAction logic_LockFaceAction_LockFaceAction_4 = new LockFaceAction();
   private GameObject[] logic_LockFaceAction_Target_4;
   private bool logic_LockFaceAction_Out_4;

   private UnlockFaceAction logic_UnlockFaceAction_UnlockFaceAction_5 = new UnlockFaceAction();
   private GameObject[] logic_UnlockFaceAction_Target_5;
   private bool logic_UnlockFaceAction_Out_5;

   /// <summary>
   /// The argument fields of the set-state node that Relay_Connection_0 fans out to. In takes the
   /// state before the target array.
   /// </summary>
   private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_7 = new SetPuzzleStateAction();
   private GameObject[] logic_SetPuzzleStateAction_Target_7;
   private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_7;
   private bool logic_SetPuzzleStateAction_Out_7;

   private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_27 = new PlaySavedAnimationAction();
   private GameObject[] logic_PlaySavedAnimationAction_Target_27;
   private string logic_PlaySavedAnimationAction_Animation_27;
   private float logic_PlaySavedAnimationAction_SpeedFactor_27;
   private WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_27;
   private bool logic_PlaySavedAnimationAction_StopOtherAnimations_27;
   private bool logic_PlaySavedAnimationAction_BlockInput_27;
   private bool logic_PlaySavedAnimationAction_Out_27;

   /// <summary>
   /// The delay node started by Relay_In_31 at the end of the StartPrism chain.
   /// </summary>
   private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_31 = new uScriptAct_Delay();
   private float logic_uScriptAct_Delay_Duration_31;
   private bool logic_uScriptAct_Delay_Immediate_31;
   private bool logic_uScriptAct_Delay_AfterDelay_31;
   private bool logic_uScriptAct_Delay_DrivenDelay_31;

   private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_38 = new SetPuzzleStateAction();
   private GameObject[] logic_SetPuzzleStateAction_Target_38;
   private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_38;
   private bool logic_SetPuzzleStateAction_Out_38;

   private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_44 = new PlaySavedAnimationAction();
   private GameObject[] logic_PlaySavedAnimationAction_Target_44;
   private string logic_PlaySavedAnimationAction_Animation_44;
   private float logic_PlaySavedAnimationAction_SpeedFactor_44;
   private WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_44;
   private bool logic_PlaySavedAnimationAction_StopOtherAnimations_44;
   private bool logic_PlaySavedAnimationAction_BlockInput_44;
   private bool logic_PlaySavedAnimationAction_Out_44;

   private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_45 = new uScriptAct_Delay();
   private float logic_uScriptAct_Delay_Duration_45;
   private bool logic_uScriptAct_Delay_Immediate_45;
   private bool logic_uScriptAct_Delay_AfterDelay_45;
   private bool logic_uScriptAct_Delay_DrivenDelay_45;

   private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_51 = new PlaySavedAnimationAction();
   private GameObject[] logic_PlaySavedAnimationAction_Target_51;
   private string logic_PlaySavedAnimationAction_Animation_51;
   private float logic_PlaySavedAnimationAction_SpeedFactor_51;
   private WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_51;
   private bool logic_PlaySavedAnimationAction_StopOtherAnimations_51;
   private bool logic_PlaySavedAnimationAction_BlockInput_51;
   private bool logic_PlaySavedAnimationAction_Out_51;

   private LockFaceAction logic_LockFaceAction_LockFaceAction_53 = new LockFaceAction();
   private GameObject[] logic_LockFaceAction_Target_53;
   private bool logic_LockFaceAction_Out_53;

   private UnlockFaceAction logic_UnlockFaceAction_UnlockFaceAction_55 = new UnlockFaceAction();
   private GameObject[] logic_UnlockFaceAction_Target_55;
   private bool logic_UnlockFaceAction_Out_55;

   private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_57 = new ToggleVisibility();
   private GameObject[] logic_ToggleVisibility_Target_57;
   private bool logic_ToggleVisibility_Out_57;

   private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_59 = new ToggleVisibility();
   private GameObject[] logic_ToggleVisibility_Target_59;
   private bool logic_ToggleVisibility_Out_59;

   /// <summary>
   /// Three separate save nodes, each called by one of Relay_In_61, Relay_In_63 and Relay_In_64, so
   /// one pass through Relay_OnOut_59 makes three save calls.
   /// </summary>
   private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_61 = new SaveProgressAction();
   private bool logic_SaveProgressAction_Out_61;

   private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_63 = new SaveProgressAction();
   private bool logic_SaveProgressAction_Out_63;

   private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_64 = new SaveProgressAction();
   private bool logic_SaveProgressAction_Out_64;

   /// <summary>
   /// One float argument each for the Prism_Scipts.Instance.StartAutoMove calls in
   /// Relay_StartAutoMove_13, _19 and _22.
   /// </summary>
   private float method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_target_13;
   private float method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_target_19;
   private float method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_target_22;
   /// <summary>
   /// The faceObject fields are the arguments to FocusOnFace. The Return fields keep each call's
   /// result, which the matching relay tests before going on.
   /// </summary>
   private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_29;
   private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_29;
   private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_29;
   private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_32;
   private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_32;
   private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_32;
   private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_46;
   private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_46;
   private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_46;
   private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_48;
   private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_48;
   private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_48;
   /// <summary>
   /// The object Relay_Deactivate_65 destroys when it is set.
   /// </summary>
   private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_65;

   public void Awake ()
   {
   }

   /// <summary>
   /// Called by Epilogue_Prism_Component.Awake right after construction, with the component's own
   /// GameObject.
   /// </summary>
   public override void SetParent(GameObject g)
   {
      parentGameObject = g;
   }


   /// <summary>
   /// Runs once per frame through Update. It only calls SyncEventListeners, whose body is empty
   /// here.
   /// </summary>
   void SyncUnityHooks()
   {
      SyncEventListeners();
   }

   public void Update()
   {
      SyncUnityHooks();
   }


   /// <summary>
   /// Raised by each of Relay_SolvedEvent_12, _18, _21 and _35. Relay_Finished_44 calls all four,
   /// so one pass through it notifies every subscriber four times.
   /// </summary>
   [FriendlyName("SolvedPrism")]
   public event uScriptEventHandler SolvedPrism;


   void SyncEventListeners()
   {
   }

   void UnregisterEventListeners()
   {
   }

   // This function is called when the object becomes enabled and active.
   public void Start ()
   {
   }

   /// <summary>
   /// These handlers have the (object, EventArgs) shape so they can be attached to standard event
   /// delegates. They ignore both arguments and forward to the relay with the same suffix.
   /// </summary>
   void Instance_SolvedEvent_12(object o, EventArgs e) {
      Relay_SolvedEvent_12();
   }

   void Instance_SolvedEvent_18(object o, EventArgs e) {
      Relay_SolvedEvent_18();
   }

   void Instance_SolvedEvent_21(object o, EventArgs e) {
      Relay_SolvedEvent_21();
   }

   void Instance_SolvedEvent_35(object o, EventArgs e) {
      Relay_SolvedEvent_35();
   }
   /// <summary>
   /// These let a Finished event run Relay_Finished_2 and its siblings directly, in addition to the
   /// path where the node's In returns false.
   /// </summary>
   void PlaySavedAnimationAction_Finished_2(object o, EventArgs e) {
      Relay_Finished_2();
   }

   void PlaySavedAnimationAction_Finished_27(object o, EventArgs e) {
      Relay_Finished_27();
   }

   void PlaySavedAnimationAction_Finished_44(object o, EventArgs e) {
      Relay_Finished_44();
   }

   void PlaySavedAnimationAction_Finished_51(object o, EventArgs e) {
      Relay_Finished_51();
   }

   /// <summary>
   /// Of the six ToggleVisibility out relays, only Relay_OffOut_57 and Relay_OnOut_59 lead
   /// anywhere; the others return at once.
   /// </summary>
   void ToggleVisibility_OnOut_57(object o, EventArgs e) {
      Relay_OnOut_57();
   }

   void ToggleVisibility_OffOut_57(object o, EventArgs e) {
      Relay_OffOut_57();
   }

   void ToggleVisibility_ToggleOut_57(object o, EventArgs e) {
      Relay_ToggleOut_57();
   }

   void ToggleVisibility_OnOut_59(object o, EventArgs e) {
      Relay_OnOut_59();
   }

   void ToggleVisibility_OffOut_59(object o, EventArgs e) {
      Relay_OffOut_59();
   }

   void ToggleVisibility_ToggleOut_59(object o, EventArgs e) {
      Relay_ToggleOut_59();
   }


   /// <summary>
   /// Called from the component's OnDestroy; nothing is released here.
   /// </summary>
   public void OnDestroy()
   {
   }



   /// <summary>
   /// Public entry point of the graph. All relay calls in the chain run before this method returns.
   /// </summary>
   [FriendlyName("StartPrism", "")]
   public void StartPrism ()
   {
      Relay_Connection_0();
      return;
   }

   /// <summary>
   /// Fans out to the lock, unlock and set-state nodes in that order. Each one that returns false
   /// calls Relay_In_2 on its own. If all three return false, the animation, focus and delay steps
   /// run three times in one StartPrism call.
   /// </summary>
   private void Relay_Connection_0()
   {
      Relay_In_4();
      Relay_In_5();
      Relay_In_7();
      return;
   }

   /// <summary>
   /// Reached from Relay_In_2 and from the Finished_2 handler; either way the next step is the face
   /// focus.
   /// </summary>
   private void Relay_Finished_2()
   {
      Relay_FocusOnFace_29();
      return;
   }

   /// <summary>
   /// Passes the _2 animation fields to In. A true result stops here, and false goes straight to
   /// Relay_Finished_2.
   /// </summary>
   private void Relay_In_2()
   {
      if ((logic_PlaySavedAnimationAction_PlaySavedAnimationAction_2.In(logic_PlaySavedAnimationAction_Target_2, logic_PlaySavedAnimationAction_Animation_2, logic_PlaySavedAnimationAction_SpeedFactor_2, logic_PlaySavedAnimationAction_AnimWrapMode_2, logic_PlaySavedAnimationAction_StopOtherAnimations_2, logic_PlaySavedAnimationAction_BlockInput_2) == true))
         return;
      Relay_Finished_2();
      return;
   }

   /// <summary>
   /// The unlock and set-state relays below follow the same pattern: only a false return leads on
   /// to Relay_In_2.
   /// </summary>
   private void Relay_In_4()
   {
      if ((logic_LockFaceAction_LockFaceAction_4.In(logic_LockFaceAction_Target_4) == true))
         return;
      Relay_In_2();
      return;
   }

   private void Relay_In_5()
   {
      if ((logic_UnlockFaceAction_UnlockFaceAction_5.In(logic_UnlockFaceAction_Target_5) == true))
         return;
      Relay_In_2();
      return;
   }

   private void Relay_In_7()
   {
      if ((logic_SetPuzzleStateAction_SetPuzzleStateAction_7.In(logic_SetPuzzleStateAction_State_7, logic_SetPuzzleStateAction_Target_7) == true))
         return;
      Relay_In_2();
      return;
   }

   /// <summary>
   /// Raises SolvedPrism with this graph as sender and a new empty EventArgs. The null check skips
   /// the raise when nothing has subscribed.
   /// </summary>
   private void Relay_SolvedEvent_12()
   {
      if (this.SolvedPrism != null) SolvedPrism(this, new System.EventArgs());
      return;
   }

   /// <summary>
   /// Calls StartAutoMove with the _13 float. On false it calls Relay_TriggerRotation_14, whose
   /// body only returns, so both results end the branch here.
   /// </summary>
   private void Relay_StartAutoMove_13()
   {
      if ((Prism_Scipts.Instance.StartAutoMove(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_target_13) == true))
         return;
      Relay_TriggerRotation_14();
      return;
   }

   /// <summary>
   /// Relay_TriggerRotation_14, _17 and _20 contain nothing but return, so every call into them has
   /// no effect.
   /// </summary>
   private void Relay_TriggerRotation_14()
   {
      return;
   }

   private void Relay_TriggerRotation_17()
   {
      return;
   }

   private void Relay_SolvedEvent_18()
   {
      if (this.SolvedPrism != null) SolvedPrism(this, new System.EventArgs());
      return;
   }

   /// <summary>
   /// Same shape as Relay_StartAutoMove_13, using the _19 float and ending in
   /// Relay_TriggerRotation_20.
   /// </summary>
   private void Relay_StartAutoMove_19()
   {
      if ((Prism_Scipts.Instance.StartAutoMove(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_target_19) == true))
         return;
      Relay_TriggerRotation_20();
      return;
   }

   private void Relay_TriggerRotation_20()
   {
      return;
   }

   private void Relay_SolvedEvent_21()
   {
      if (this.SolvedPrism != null) SolvedPrism(this, new System.EventArgs());
      return;
   }

   /// <summary>
   /// Same shape again with the _22 float; this one ends in Relay_TriggerRotation_17.
   /// </summary>
   private void Relay_StartAutoMove_22()
   {
      if ((Prism_Scipts.Instance.StartAutoMove(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_target_22) == true))
         return;
      Relay_TriggerRotation_17();
      return;
   }

   /// <summary>
   /// Called when FocusOnFace_29 returns false and from the Finished_27 handler. The three rotation
   /// relays do nothing, so the only effect is starting the _31 delay.
   /// </summary>
   private void Relay_Finished_27()
   {
      Relay_TriggerRotation_14();
      Relay_TriggerRotation_17();
      Relay_TriggerRotation_20();
      Relay_In_31();
      return;
   }

   /// <summary>
   /// Plays the _27 animation; only a false result continues to Relay_Finished_27.
   /// </summary>
   private void Relay_In_27()
   {
      if ((logic_PlaySavedAnimationAction_PlaySavedAnimationAction_27.In(logic_PlaySavedAnimationAction_Target_27, logic_PlaySavedAnimationAction_Animation_27, logic_PlaySavedAnimationAction_SpeedFactor_27, logic_PlaySavedAnimationAction_AnimWrapMode_27, logic_PlaySavedAnimationAction_StopOtherAnimations_27, logic_PlaySavedAnimationAction_BlockInput_27) == true))
         return;
      Relay_Finished_27();
      return;
   }

   /// <summary>
   /// Stores the result in Return_29 before testing it, so the field keeps the latest call's
   /// outcome. A false result moves on to Relay_Finished_27.
   /// </summary>
   private void Relay_FocusOnFace_29()
   {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_29 = Prism_Scipts.Instance.FocusOnFace(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_29);
      if ((method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_29 == true))
         return;
      Relay_Finished_27();
      return;
   }

   /// <summary>
   /// Nothing is called after the delay's In, and Relay_DrivenDelay_31 is empty, so the StartPrism
   /// chain ends here.
   /// </summary>
   private void Relay_In_31()
   {
      logic_uScriptAct_Delay_uScriptAct_Delay_31.In(logic_uScriptAct_Delay_Duration_31, logic_uScriptAct_Delay_Immediate_31);
      return;
   }

   private void Relay_DrivenDelay_31()
   {
      return;
   }

   /// <summary>
   /// Same shape as Relay_FocusOnFace_29 with the _32 face; a false result leads to the empty
   /// Relay_TriggerRotation_17.
   /// </summary>
   private void Relay_FocusOnFace_32()
   {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_32 = Prism_Scipts.Instance.FocusOnFace(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_32);
      if ((method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_32 == true))
         return;
      Relay_TriggerRotation_17();
      return;
   }

   private void Relay_SolvedEvent_35()
   {
      if (this.SolvedPrism != null) SolvedPrism(this, new System.EventArgs());
      return;
   }

   /// <summary>
   /// A set-state node whose false result jumps straight to Relay_Finished_44, the same target as
   /// the _44 animation node.
   /// </summary>
   private void Relay_In_38()
   {
      if ((logic_SetPuzzleStateAction_SetPuzzleStateAction_38.In(logic_SetPuzzleStateAction_State_38, logic_SetPuzzleStateAction_Target_38) == true))
         return;
      Relay_Finished_44();
      return;
   }

   /// <summary>
   /// Starts the three auto-moves in order _13, _19, _22, whatever each one returns, then raises
   /// SolvedPrism four times. Subscribers therefore get the event only after all three
   /// StartAutoMove calls have returned.
   /// </summary>
   private void Relay_Finished_44()
   {
      Relay_StartAutoMove_13();
      Relay_StartAutoMove_19();
      Relay_StartAutoMove_22();
      Relay_SolvedEvent_12();
      Relay_SolvedEvent_18();
      Relay_SolvedEvent_21();
      Relay_SolvedEvent_35();
      return;
   }

   /// <summary>
   /// Plays the _44 animation; a false result goes to Relay_Finished_44.
   /// </summary>
   private void Relay_In_44()
   {
      if ((logic_PlaySavedAnimationAction_PlaySavedAnimationAction_44.In(logic_PlaySavedAnimationAction_Target_44, logic_PlaySavedAnimationAction_Animation_44, logic_PlaySavedAnimationAction_SpeedFactor_44, logic_PlaySavedAnimationAction_AnimWrapMode_44, logic_PlaySavedAnimationAction_StopOtherAnimations_44, logic_PlaySavedAnimationAction_BlockInput_44) == true))
         return;
      Relay_Finished_44();
      return;
   }

   /// <summary>
   /// Starts the _45 delay; no relay follows it.
   /// </summary>
   private void Relay_In_45()
   {
      logic_uScriptAct_Delay_uScriptAct_Delay_45.In(logic_uScriptAct_Delay_Duration_45, logic_uScriptAct_Delay_Immediate_45);
      return;
   }

   private void Relay_DrivenDelay_45()
   {
      return;
   }

   /// <summary>
   /// Focus on the _46 face; a false result ends in the empty Relay_TriggerRotation_20.
   /// </summary>
   private void Relay_FocusOnFace_46()
   {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_46 = Prism_Scipts.Instance.FocusOnFace(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_46);
      if ((method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_46 == true))
         return;
      Relay_TriggerRotation_20();
      return;
   }

   /// <summary>
   /// Focus on the _48 face; a false result ends in the empty Relay_TriggerRotation_14.
   /// </summary>
   private void Relay_FocusOnFace_48()
   {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_48 = Prism_Scipts.Instance.FocusOnFace(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_48);
      if ((method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_48 == true))
         return;
      Relay_TriggerRotation_14();
      return;
   }

   /// <summary>
   /// Runs the lock node and then the unlock node. Each one returning false calls
   /// Relay_Connection_56, so TurnOff_57 can run twice.
   /// </summary>
   private void Relay_Finished_51()
   {
      Relay_In_53();
      Relay_In_55();
      return;
   }

   /// <summary>
   /// Plays the _51 animation; only a false result reaches Relay_Finished_51.
   /// </summary>
   private void Relay_In_51()
   {
      if ((logic_PlaySavedAnimationAction_PlaySavedAnimationAction_51.In(logic_PlaySavedAnimationAction_Target_51, logic_PlaySavedAnimationAction_Animation_51, logic_PlaySavedAnimationAction_SpeedFactor_51, logic_PlaySavedAnimationAction_AnimWrapMode_51, logic_PlaySavedAnimationAction_StopOtherAnimations_51, logic_PlaySavedAnimationAction_BlockInput_51) == true))
         return;
      Relay_Finished_51();
      return;
   }

   private void Relay_In_53()
   {
      if ((logic_LockFaceAction_LockFaceAction_53.In(logic_LockFaceAction_Target_53) == true))
         return;
      Relay_Connection_56();
      return;
   }

   private void Relay_In_55()
   {
      if ((logic_UnlockFaceAction_UnlockFaceAction_55.In(logic_UnlockFaceAction_Target_55) == true))
         return;
      Relay_Connection_56();
      return;
   }

   /// <summary>
   /// Turns off the _57 targets. The chain goes on only when the ToggleVisibility_OffOut_57 handler
   /// calls Relay_OffOut_57.
   /// </summary>
   private void Relay_Connection_56()
   {
      Relay_TurnOff_57();
      return;
   }

   private void Relay_OnOut_57()
   {
      return;
   }

   /// <summary>
   /// Once the _57 node reports off, the _59 targets are turned on.
   /// </summary>
   private void Relay_OffOut_57()
   {
      Relay_TurnOn_59();
      return;
   }

   private void Relay_ToggleOut_57()
   {
      return;
   }

   private void Relay_TurnOn_57()
   {
      logic_ToggleVisibility_ToggleVisibility_57.TurnOn(logic_ToggleVisibility_Target_57);
      return;
   }

   private void Relay_TurnOff_57()
   {
      logic_ToggleVisibility_ToggleVisibility_57.TurnOff(logic_ToggleVisibility_Target_57);
      return;
   }

   private void Relay_Toggle_57()
   {
      logic_ToggleVisibility_ToggleVisibility_57.Toggle(logic_ToggleVisibility_Target_57);
      return;
   }

   /// <summary>
   /// Runs the three save nodes in order _61, _63, _64. Each one returning false calls
   /// Relay_TurnOff_59, so up to three TurnOff calls on the same _59 targets follow one OnOut.
   /// </summary>
   private void Relay_OnOut_59()
   {
      Relay_In_61();
      Relay_In_63();
      Relay_In_64();
      return;
   }

   private void Relay_OffOut_59()
   {
      return;
   }

   private void Relay_ToggleOut_59()
   {
      return;
   }

   private void Relay_TurnOn_59()
   {
      logic_ToggleVisibility_ToggleVisibility_59.TurnOn(logic_ToggleVisibility_Target_59);
      return;
   }

   private void Relay_TurnOff_59()
   {
      logic_ToggleVisibility_ToggleVisibility_59.TurnOff(logic_ToggleVisibility_Target_59);
      return;
   }

   private void Relay_Toggle_59()
   {
      logic_ToggleVisibility_ToggleVisibility_59.Toggle(logic_ToggleVisibility_Target_59);
      return;
   }

   /// <summary>
   /// A true result from the save stops here; false turns the _59 targets off.
   /// </summary>
   private void Relay_In_61()
   {
      if ((logic_SaveProgressAction_SaveProgressAction_61.In() == true))
         return;
      Relay_TurnOff_59();
      return;
   }

   private void Relay_In_63()
   {
      if ((logic_SaveProgressAction_SaveProgressAction_63.In() == true))
         return;
      Relay_TurnOff_59();
      return;
   }

   private void Relay_In_64()
   {
      if ((logic_SaveProgressAction_SaveProgressAction_64.In() == true))
         return;
      Relay_TurnOff_59();
      return;
   }

   /// <summary>
   /// The null check skips Destroy when no instance is set. Unity's Object.Destroy removes the
   /// object at the end of the current frame rather than immediately.
   /// </summary>
   private void Relay_Deactivate_65()
   {
      if (method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_65 != null)
         UnityEngine.Object.Destroy(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_65);
      return;
   }

}
/// <summary>
/// A Unity component that hosts the graph. Awake creates a fresh Epilogue_Prism and hands it this
/// component's GameObject, and Unity calls Awake before Start and Update, so uScript is set before
/// they forward to it. Other code reaches StartPrism and SolvedPrism through the public uScript
/// field.
/// </summary>
[AddComponentMenu("uScript/Graphs/Epilogue_Prism")]
public class Epilogue_Prism_Component : uScriptCode {
   public Epilogue_Prism uScript;
   private void Awake() {
      uScript = new Epilogue_Prism();
      uScript.SetParent(gameObject);
   }

   private void Start() {
      uScript.Start();
   }

   private void Update() {
      uScript.Update();
   }


   private void OnDestroy() {
      uScript.OnDestroy();
   }
}
#pragma warning restore 0219
