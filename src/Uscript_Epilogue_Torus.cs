/*
 * Runs a short action chain when EpiTorus_Start is called. It runs an UnlockFaceAction and a
 * SetPuzzleStateAction, and each of them that returns false triggers a second
 * SetPuzzleStateAction. That second node raises Torus_Solved when it also returns false. Every
 * step is a Relay_ method that calls one action's In and goes on only on a false result.
 * Epilogue_Torus_Component creates the graph in Awake and forwards Start, Update and OnDestroy.
 */
using System;
using UnityEngine;

#pragma warning disable 0219
[NodePath("Graphs")]
[FriendlyName("Epilogue_Torus", "")]
[System.SerializableAttribute()]
public class Epilogue_Torus : uScriptLogic
{

   public Epilogue_Torus () {}

   private GameObject parentGameObject;

   private uScript_GUI thisScriptsOnGuiListener;

   private GameObject local_1_UnityEngine_GameObject;
   private GameObject local_1_UnityEngine_GameObject_previous;
   private GameObject local_4_UnityEngine_GameObject;
   private GameObject local_4_UnityEngine_GameObject_previous;
   private GameObject local_8_UnityEngine_GameObject;
   private GameObject local_8_UnityEngine_GameObject_previous;
   private GameObject local_9_UnityEngine_GameObject;
   private GameObject local_9_UnityEngine_GameObject_previous;
   private GameObject local_10_UnityEngine_GameObject;
   private GameObject local_10_UnityEngine_GameObject_previous;

   /// <summary>
   /// Each action node owns its instance and argument fields; the suffix matches the relay methods
   /// that use them.
   /// </summary>
   private UnlockFaceAction logic_UnlockFaceAction_UnlockFaceAction_2 = new UnlockFaceAction();
   private GameObject[] logic_UnlockFaceAction_Target_2;
   private bool logic_UnlockFaceAction_Out_2;

   private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_3 = new SetPuzzleStateAction();
   private GameObject[] logic_SetPuzzleStateAction_Target_3;
   private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_3;
   private bool logic_SetPuzzleStateAction_Out_3;

   private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_7 = new uScriptAct_Delay();
   private float logic_uScriptAct_Delay_Duration_7;
   private bool logic_uScriptAct_Delay_Immediate_7;
   private bool logic_uScriptAct_Delay_AfterDelay_7;
   private bool logic_uScriptAct_Delay_DrivenDelay_7;

   private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_11 = new SetPuzzleStateAction();
   private GameObject[] logic_SetPuzzleStateAction_Target_11;
   private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_11;
   private bool logic_SetPuzzleStateAction_Out_11;

   public void Awake ()
   {
   }

   public override void SetParent(GameObject g)
   {
      parentGameObject = g;
   }


   void SyncUnityHooks()
   {
      SyncEventListeners();
   }

   public void Update()
   {
      SyncUnityHooks();
   }


   /// <summary>
   /// Raised by Relay_SolvedEvent_5. Both Relay_In_2 and Relay_In_3 can reach Relay_In_11, so if
   /// every In call returns false, subscribers run twice per EpiTorus_Start.
   /// </summary>
   [FriendlyName("Torus_Solved")]
   public event uScriptEventHandler Torus_Solved;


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

   void Instance_SolvedEvent_5(object o, EventArgs e) {
      Relay_SolvedEvent_5();
   }


   public void OnDestroy()
   {
   }



   /// <summary>
   /// Public entry point; the whole chain runs before this method returns.
   /// </summary>
   [FriendlyName("EpiTorus_Start", "")]
   public void EpiTorus_Start ()
   {
      Relay_Connection_0();
      return;
   }

   /// <summary>
   /// The unlock node runs first, then the set-state node; each continues independently to
   /// Relay_In_11.
   /// </summary>
   private void Relay_Connection_0()
   {
      Relay_In_2();
      Relay_In_3();
      return;
   }

   private void Relay_In_2()
   {
      if ((logic_UnlockFaceAction_UnlockFaceAction_2.In(logic_UnlockFaceAction_Target_2) == true))
         return;
      Relay_In_11();
      return;
   }

   private void Relay_In_3()
   {
      if ((logic_SetPuzzleStateAction_SetPuzzleStateAction_3.In(logic_SetPuzzleStateAction_State_3, logic_SetPuzzleStateAction_Target_3) == true))
         return;
      Relay_In_11();
      return;
   }

   private void Relay_SolvedEvent_5()
   {
      if (this.Torus_Solved != null) Torus_Solved(this, new System.EventArgs());
      return;
   }

   private void Relay_Connection_6()
   {
      Relay_In_7();
      return;
   }

   /// <summary>
   /// Starts the _7 delay; no relay follows it.
   /// </summary>
   private void Relay_In_7()
   {
      logic_uScriptAct_Delay_uScriptAct_Delay_7.In(logic_uScriptAct_Delay_Duration_7, logic_uScriptAct_Delay_Immediate_7);
      return;
   }

   private void Relay_DrivenDelay_7()
   {
      return;
   }

   /// <summary>
   /// In takes the state before the target array. A false result raises Torus_Solved.
   /// </summary>
   private void Relay_In_11()
   {
      if ((logic_SetPuzzleStateAction_SetPuzzleStateAction_11.In(logic_SetPuzzleStateAction_State_11, logic_SetPuzzleStateAction_Target_11) == true))
         return;
      Relay_SolvedEvent_5();
      return;
   }

}
/// <summary>
/// Creates the graph in Awake, before Start and Update forward to it, and exposes it through the
/// public uScript field.
/// </summary>
[AddComponentMenu("uScript/Graphs/Epilogue_Torus")]
public class Epilogue_Torus_Component : uScriptCode {
   public Epilogue_Torus uScript;
   private void Awake() {
      uScript = new Epilogue_Torus();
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
