/*
 * Declares the state of a uScript graph class that derives from uScriptLogic. Each graph node owns
 * a group of fields and methods that share one numeric suffix, for example the _27 fields, handler
 * and relays. The fields come in four kinds: local_ slots for scene objects, cameras, strings and
 * audio sources; logic_ fields holding a node instance with its input values and output flags;
 * event_ fields for values carried by incoming events; and method_ fields holding arguments for
 * plug calls. The rest of the class is lifecycle methods, event handlers in the standard (object,
 * EventArgs) shape, and Relay_ methods named after node sockets.
 */
using System;
using UnityEngine;

/// <summary>
/// System.Serializable marks instances of the class as serializable. The two attributes after it
/// attach a path string and a display-name string to the class.
/// </summary>
[System.Serializable]
[NodePath("Graphs")]

[FriendlyName("Epilogue_MazeSlider", "")]
public class Epilogue_MazeSlider : uScriptLogic
{
	private UnityEngine.GameObject parentGameObject;
	private uScript_GUI thisScriptsOnGuiListener;
	/// <summary>
	/// Every GameObject slot in this block starts as default(GameObject), which is null. Each is
	/// followed by a companion _previous field that also starts at null, so both halves of every
	/// pair begin equal.
	/// </summary>
	private UnityEngine.GameObject local_2_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_2_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_3_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_3_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_4_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_4_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_7_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_7_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_11_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_11_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_14_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_14_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_15_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_15_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_16_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_16_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_18_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_18_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_19_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_19_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_20_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_20_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_22_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_22_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_24_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_24_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_26_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_26_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_28_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_28_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_30_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_30_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_32_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_32_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_33_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_33_UnityEngine_GameObject_previous = null;
	/// <summary>
	/// The Camera, String and AudioSource slots have no _previous companion; only the GameObject
	/// slots are paired this way.
	/// </summary>
	private UnityEngine.Camera local_35_UnityEngine_Camera = default(UnityEngine.Camera);
	/// <summary>
	/// default(System.String) is null, not an empty string, so this slot holds no string until
	/// something assigns one.
	/// </summary>
	private System.String local_38_System_String = default(System.String);
	private UnityEngine.GameObject local_39_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_39_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_40_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_40_UnityEngine_GameObject_previous = null;
	private UnityEngine.Camera local_42_UnityEngine_Camera = default(UnityEngine.Camera);
	private UnityEngine.GameObject local_54_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_54_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_55_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_55_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_58_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_58_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_64_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_64_UnityEngine_GameObject_previous = null;
	/// <summary>
	/// Like local_38, this string slot starts as null.
	/// </summary>
	private System.String local_66_System_String = default(System.String);
	private UnityEngine.GameObject local_70_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_70_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_73_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_73_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_74_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_74_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_75_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_75_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_78_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_78_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_88_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_88_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_89_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_89_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_91_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_91_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_92_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_92_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_94_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_94_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_96_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_96_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_98_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_98_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_103_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_103_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_104_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_104_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_105_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_105_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_109_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_109_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_113_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_113_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_116_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_116_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_119_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_119_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_120_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_120_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_121_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_121_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_122_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_122_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_123_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_123_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_124_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_124_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_126_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_126_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_127_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_127_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_130_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_130_UnityEngine_GameObject_previous = null;
	/// <summary>
	/// These are the four AudioSource slots, with suffixes 133, 135, 137 and 139, and all start
	/// null. The ControlAudioSource nodes further down keep their own separate Source fields.
	/// </summary>
	private UnityEngine.AudioSource local_133_UnityEngine_AudioSource = default(UnityEngine.AudioSource);
	private UnityEngine.AudioSource local_135_UnityEngine_AudioSource = default(UnityEngine.AudioSource);
	private UnityEngine.AudioSource local_137_UnityEngine_AudioSource = default(UnityEngine.AudioSource);
	private UnityEngine.AudioSource local_139_UnityEngine_AudioSource = default(UnityEngine.AudioSource);
	private UnityEngine.GameObject local_142_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_142_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_144_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_144_UnityEngine_GameObject_previous = null;
	private UnityEngine.GameObject local_145_UnityEngine_GameObject = default(UnityEngine.GameObject);
	UnityEngine.GameObject local_145_UnityEngine_GameObject_previous = null;
	/// <summary>
	/// A node's Target starts as a zero-length array rather than null, so code that walks it sees
	/// no items instead of throwing. The node's Out flag starts true. The other ToggleVisibility
	/// nodes (13, 17, 69, 72, 90, 108, 115 and 140) use the same layout.
	/// </summary>
	ToggleVisibility logic_ToggleVisibility_ToggleVisibility_1;
	UnityEngine.GameObject[] logic_ToggleVisibility_Target_1 = new UnityEngine.GameObject[]{};
	bool logic_ToggleVisibility_Out_1 = true;
	/// <summary>
	/// All seven SetPuzzleStateAction nodes (6, 10, 21, 23, 100, 101 and 102) start with State set
	/// to PuzzleStates.Available. A different state has to be assigned before use.
	/// </summary>
	SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_6;
	UnityEngine.GameObject[] logic_SetPuzzleStateAction_Target_6 = new UnityEngine.GameObject[]{};
	PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_6 = PuzzleItemBase.PuzzleStates.Available;
	bool logic_SetPuzzleStateAction_Out_6 = true;
	SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_10;
	UnityEngine.GameObject[] logic_SetPuzzleStateAction_Target_10 = new UnityEngine.GameObject[]{};
	PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_10 = PuzzleItemBase.PuzzleStates.Available;
	bool logic_SetPuzzleStateAction_Out_10 = true;
	ToggleVisibility logic_ToggleVisibility_ToggleVisibility_13;
	UnityEngine.GameObject[] logic_ToggleVisibility_Target_13 = new UnityEngine.GameObject[]{};
	bool logic_ToggleVisibility_Out_13 = true;
	ToggleVisibility logic_ToggleVisibility_ToggleVisibility_17;
	UnityEngine.GameObject[] logic_ToggleVisibility_Target_17 = new UnityEngine.GameObject[]{};
	bool logic_ToggleVisibility_Out_17 = true;
	SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_21;
	UnityEngine.GameObject[] logic_SetPuzzleStateAction_Target_21 = new UnityEngine.GameObject[]{};
	PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_21 = PuzzleItemBase.PuzzleStates.Available;
	bool logic_SetPuzzleStateAction_Out_21 = true;
	SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_23;
	UnityEngine.GameObject[] logic_SetPuzzleStateAction_Target_23 = new UnityEngine.GameObject[]{};
	PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_23 = PuzzleItemBase.PuzzleStates.Available;
	bool logic_SetPuzzleStateAction_Out_23 = true;
	/// <summary>
	/// This unlock node's only input is a zero-length GameObject array, beside an Out flag that
	/// starts true.
	/// </summary>
	UnlockFaceAction logic_UnlockFaceAction_UnlockFaceAction_25;
	UnityEngine.GameObject[] logic_UnlockFaceAction_Target_25 = new UnityEngine.GameObject[]{};
	bool logic_UnlockFaceAction_Out_25 = true;
	/// <summary>
	/// WrapMode.Once makes a Unity legacy animation clip play through a single time and then stop.
	/// A SpeedFactor of 1 is the clip's normal rate. StopOtherAnimations set to true asks for other
	/// clips on the target to stop first.
	/// </summary>
	uScriptAct_PlayAnimation logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_27;
	UnityEngine.GameObject[] logic_uScriptAct_PlayAnimation_Target_27 = new UnityEngine.GameObject[] {};
	string logic_uScriptAct_PlayAnimation_Animation_27 = "";
	float logic_uScriptAct_PlayAnimation_SpeedFactor_27 = 1f;
	UnityEngine.WrapMode logic_uScriptAct_PlayAnimation_AnimWrapMode_27 = UnityEngine.WrapMode.Once;
	bool logic_uScriptAct_PlayAnimation_StopOtherAnimations_27 = true;
	bool logic_uScriptAct_PlayAnimation_Out_27 = true;
	/// <summary>
	/// Both hint nodes, 29 and 31, start with Available false, so by default they switch the hint
	/// off rather than on.
	/// </summary>
	SetHintAvailableAction logic_SetHintAvailableAction_SetHintAvailableAction_29;
	UnityEngine.GameObject[] logic_SetHintAvailableAction_Targets_29 = new UnityEngine.GameObject[]{};
	bool logic_SetHintAvailableAction_Available_29 = false;
	bool logic_SetHintAvailableAction_Out_29 = true;
	SetHintAvailableAction logic_SetHintAvailableAction_SetHintAvailableAction_31;
	UnityEngine.GameObject[] logic_SetHintAvailableAction_Targets_31 = new UnityEngine.GameObject[]{};
	bool logic_SetHintAvailableAction_Available_31 = false;
	bool logic_SetHintAvailableAction_Out_31 = true;
	/// <summary>
	/// Every CompareString node in the class holds "End" in A; there are 13 of them: 37, 56, 67,
	/// 68, 77, 80, 81, 84, 106, 110, 111, 114 and 141. The Same and Different outputs are plain
	/// bools, so they start false.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_37;
	string logic_uScriptCon_CompareString_A_37 = (string)"End";
	string logic_uScriptCon_CompareString_B_37 = (string)"";
	bool logic_uScriptCon_CompareString_Same_37;
	bool logic_uScriptCon_CompareString_Different_37;
	/// <summary>
	/// Of the three delay nodes, 43 holds a Duration of 2, 48 holds 2.5 and 50 holds 3.5. All three
	/// start with Immediate false.
	/// </summary>
	uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_43;
	float logic_uScriptAct_Delay_Duration_43 = 2f;
	bool logic_uScriptAct_Delay_Immediate_43 = false;
	bool logic_uScriptAct_Delay_AfterDelay_43;
	bool logic_uScriptAct_Delay_DrivenDelay_43;
	/// <summary>
	/// The four SaveProgressAction nodes, 44 to 47, take no input fields; each carries only an Out
	/// flag that starts true.
	/// </summary>
	SaveProgressAction logic_SaveProgressAction_SaveProgressAction_44;
	bool logic_SaveProgressAction_Out_44 = true;
	SaveProgressAction logic_SaveProgressAction_SaveProgressAction_45;
	bool logic_SaveProgressAction_Out_45 = true;
	SaveProgressAction logic_SaveProgressAction_SaveProgressAction_46;
	bool logic_SaveProgressAction_Out_46 = true;
	SaveProgressAction logic_SaveProgressAction_SaveProgressAction_47;
	bool logic_SaveProgressAction_Out_47 = true;
	/// <summary>
	/// Delay node 48 uses the same layout as node 43, with a Duration of 2.5 instead of 2.
	/// </summary>
	uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_48;
	float logic_uScriptAct_Delay_Duration_48 = 2.5f;
	bool logic_uScriptAct_Delay_Immediate_48 = false;
	bool logic_uScriptAct_Delay_AfterDelay_48;
	bool logic_uScriptAct_Delay_DrivenDelay_48;
	/// <summary>
	/// Delay node 50 holds the longest Duration of the three, 3.5.
	/// </summary>
	uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_50;
	float logic_uScriptAct_Delay_Duration_50 = 3.5f;
	bool logic_uScriptAct_Delay_Immediate_50 = false;
	bool logic_uScriptAct_Delay_AfterDelay_50;
	bool logic_uScriptAct_Delay_DrivenDelay_50;
	/// <summary>
	/// The fade node's time input is 0.5. The node has FadeIn and FadeOut relays and separate
	/// FadeInFinished and FadeOutFinished handlers.
	/// </summary>
	FadeScreenAction logic_FadeScreenAction_FadeScreenAction_51;
	float logic_FadeScreenAction_time_51 = 0.5f;
	bool logic_FadeScreenAction_Out_51 = true;
	/// <summary>
	/// The level-complete node has no inputs, only an Out flag.
	/// </summary>
	LevelCompleteAction logic_LevelCompleteAction_LevelCompleteAction_52;
	bool logic_LevelCompleteAction_Out_52 = true;
	/// <summary>
	/// WrapMode.Default lets the clip's own wrap setting decide how it plays. Saved-animation node
	/// 53 is the only one using it. BlockInput starts true on every PlaySavedAnimationAction node.
	/// </summary>
	PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_53;
	UnityEngine.GameObject[] logic_PlaySavedAnimationAction_Target_53 = new UnityEngine.GameObject[]{};
	string logic_PlaySavedAnimationAction_Animation_53 = "";
	float logic_PlaySavedAnimationAction_SpeedFactor_53 = 1f;
	UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_53 = UnityEngine.WrapMode.Default;
	bool logic_PlaySavedAnimationAction_StopOtherAnimations_53 = true;
	bool logic_PlaySavedAnimationAction_BlockInput_53 = true;
	bool logic_PlaySavedAnimationAction_Out_53 = true;
	/// <summary>
	/// Compare node 56 holds the same "End" value in A as node 37.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_56;
	string logic_uScriptCon_CompareString_A_56 = (string)"End";
	string logic_uScriptCon_CompareString_B_56 = (string)"";
	bool logic_uScriptCon_CompareString_Same_56;
	bool logic_uScriptCon_CompareString_Different_56;
	/// <summary>
	/// Node 57 uses WrapMode.Default, unlike PlayAnimation nodes 27, 112 and 117, which use Once.
	/// </summary>
	uScriptAct_PlayAnimation logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_57;
	UnityEngine.GameObject[] logic_uScriptAct_PlayAnimation_Target_57 = new UnityEngine.GameObject[] {};
	string logic_uScriptAct_PlayAnimation_Animation_57 = "";
	float logic_uScriptAct_PlayAnimation_SpeedFactor_57 = 1f;
	UnityEngine.WrapMode logic_uScriptAct_PlayAnimation_AnimWrapMode_57 = UnityEngine.WrapMode.Default;
	bool logic_uScriptAct_PlayAnimation_StopOtherAnimations_57 = true;
	bool logic_uScriptAct_PlayAnimation_Out_57 = true;
	/// <summary>
	/// Nodes 67 and 68 repeat the CompareString layout with A set to "End".
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_67;
	string logic_uScriptCon_CompareString_A_67 = (string)"End";
	string logic_uScriptCon_CompareString_B_67 = (string)"";
	bool logic_uScriptCon_CompareString_Same_67;
	bool logic_uScriptCon_CompareString_Different_67;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_68;
	string logic_uScriptCon_CompareString_A_68 = (string)"End";
	string logic_uScriptCon_CompareString_B_68 = (string)"";
	bool logic_uScriptCon_CompareString_Same_68;
	bool logic_uScriptCon_CompareString_Different_68;
	/// <summary>
	/// ToggleVisibility nodes 69 and 72 start with a zero-length Target, like node 1.
	/// </summary>
	ToggleVisibility logic_ToggleVisibility_ToggleVisibility_69;
	UnityEngine.GameObject[] logic_ToggleVisibility_Target_69 = new UnityEngine.GameObject[]{};
	bool logic_ToggleVisibility_Out_69 = true;
	ToggleVisibility logic_ToggleVisibility_ToggleVisibility_72;
	UnityEngine.GameObject[] logic_ToggleVisibility_Target_72 = new UnityEngine.GameObject[]{};
	bool logic_ToggleVisibility_Out_72 = true;
	/// <summary>
	/// Compare node 77 holds "End" in A.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_77;
	string logic_uScriptCon_CompareString_A_77 = (string)"End";
	string logic_uScriptCon_CompareString_B_77 = (string)"";
	bool logic_uScriptCon_CompareString_Same_77;
	bool logic_uScriptCon_CompareString_Different_77;
	/// <summary>
	/// Unlike the array-targeted nodes, SetAnimationSpeed takes a single GameObject, which starts
	/// null. The integer literal 1 is cast to float, giving a speed of 1.0.
	/// </summary>
	uScriptAct_SetAnimationSpeed logic_uScriptAct_SetAnimationSpeed_uScriptAct_SetAnimationSpeed_79;
	UnityEngine.GameObject logic_uScriptAct_SetAnimationSpeed_target_79 = default(UnityEngine.GameObject);
	System.String logic_uScriptAct_SetAnimationSpeed_animationName_79 = "";
	System.Single logic_uScriptAct_SetAnimationSpeed_speed_79 = (float)1;
	/// <summary>
	/// Nodes 80, 81 and 84 repeat the CompareString layout with A set to "End".
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_80;
	string logic_uScriptCon_CompareString_A_80 = (string)"End";
	string logic_uScriptCon_CompareString_B_80 = (string)"";
	bool logic_uScriptCon_CompareString_Same_80;
	bool logic_uScriptCon_CompareString_Different_80;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_81;
	string logic_uScriptCon_CompareString_A_81 = (string)"End";
	string logic_uScriptCon_CompareString_B_81 = (string)"";
	bool logic_uScriptCon_CompareString_Same_81;
	bool logic_uScriptCon_CompareString_Different_81;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_84;
	string logic_uScriptCon_CompareString_A_84 = (string)"End";
	string logic_uScriptCon_CompareString_B_84 = (string)"";
	bool logic_uScriptCon_CompareString_Same_84;
	bool logic_uScriptCon_CompareString_Different_84;
	/// <summary>
	/// WrapMode.Loop repeats the clip until something stops it. Six saved-animation nodes use Loop:
	/// 86, 87, 93, 95, 97 and 99.
	/// </summary>
	PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_86;
	UnityEngine.GameObject[] logic_PlaySavedAnimationAction_Target_86 = new UnityEngine.GameObject[]{};
	string logic_PlaySavedAnimationAction_Animation_86 = "";
	float logic_PlaySavedAnimationAction_SpeedFactor_86 = 1f;
	UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_86 = UnityEngine.WrapMode.Loop;
	bool logic_PlaySavedAnimationAction_StopOtherAnimations_86 = true;
	bool logic_PlaySavedAnimationAction_BlockInput_86 = true;
	bool logic_PlaySavedAnimationAction_Out_86 = true;
	PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_87;
	UnityEngine.GameObject[] logic_PlaySavedAnimationAction_Target_87 = new UnityEngine.GameObject[]{};
	string logic_PlaySavedAnimationAction_Animation_87 = "";
	float logic_PlaySavedAnimationAction_SpeedFactor_87 = 1f;
	UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_87 = UnityEngine.WrapMode.Loop;
	bool logic_PlaySavedAnimationAction_StopOtherAnimations_87 = true;
	bool logic_PlaySavedAnimationAction_BlockInput_87 = true;
	bool logic_PlaySavedAnimationAction_Out_87 = true;
	/// <summary>
	/// ToggleVisibility node 90 follows the same layout as node 1.
	/// </summary>
	ToggleVisibility logic_ToggleVisibility_ToggleVisibility_90;
	UnityEngine.GameObject[] logic_ToggleVisibility_Target_90 = new UnityEngine.GameObject[]{};
	bool logic_ToggleVisibility_Out_90 = true;
	PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_93;
	UnityEngine.GameObject[] logic_PlaySavedAnimationAction_Target_93 = new UnityEngine.GameObject[]{};
	string logic_PlaySavedAnimationAction_Animation_93 = "";
	float logic_PlaySavedAnimationAction_SpeedFactor_93 = 1f;
	UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_93 = UnityEngine.WrapMode.Loop;
	bool logic_PlaySavedAnimationAction_StopOtherAnimations_93 = true;
	bool logic_PlaySavedAnimationAction_BlockInput_93 = true;
	bool logic_PlaySavedAnimationAction_Out_93 = true;
	PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_95;
	UnityEngine.GameObject[] logic_PlaySavedAnimationAction_Target_95 = new UnityEngine.GameObject[]{};
	string logic_PlaySavedAnimationAction_Animation_95 = "";
	float logic_PlaySavedAnimationAction_SpeedFactor_95 = 1f;
	UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_95 = UnityEngine.WrapMode.Loop;
	bool logic_PlaySavedAnimationAction_StopOtherAnimations_95 = true;
	bool logic_PlaySavedAnimationAction_BlockInput_95 = true;
	bool logic_PlaySavedAnimationAction_Out_95 = true;
	PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_97;
	UnityEngine.GameObject[] logic_PlaySavedAnimationAction_Target_97 = new UnityEngine.GameObject[]{};
	string logic_PlaySavedAnimationAction_Animation_97 = "";
	float logic_PlaySavedAnimationAction_SpeedFactor_97 = 1f;
	UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_97 = UnityEngine.WrapMode.Loop;
	bool logic_PlaySavedAnimationAction_StopOtherAnimations_97 = true;
	bool logic_PlaySavedAnimationAction_BlockInput_97 = true;
	bool logic_PlaySavedAnimationAction_Out_97 = true;
	PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_99;
	UnityEngine.GameObject[] logic_PlaySavedAnimationAction_Target_99 = new UnityEngine.GameObject[]{};
	string logic_PlaySavedAnimationAction_Animation_99 = "";
	float logic_PlaySavedAnimationAction_SpeedFactor_99 = 1f;
	UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_99 = UnityEngine.WrapMode.Loop;
	bool logic_PlaySavedAnimationAction_StopOtherAnimations_99 = true;
	bool logic_PlaySavedAnimationAction_BlockInput_99 = true;
	bool logic_PlaySavedAnimationAction_Out_99 = true;
	/// <summary>
	/// Nodes 100, 101 and 102 share the Available default noted at node 6.
	/// </summary>
	SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_100;
	UnityEngine.GameObject[] logic_SetPuzzleStateAction_Target_100 = new UnityEngine.GameObject[]{};
	PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_100 = PuzzleItemBase.PuzzleStates.Available;
	bool logic_SetPuzzleStateAction_Out_100 = true;
	SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_101;
	UnityEngine.GameObject[] logic_SetPuzzleStateAction_Target_101 = new UnityEngine.GameObject[]{};
	PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_101 = PuzzleItemBase.PuzzleStates.Available;
	bool logic_SetPuzzleStateAction_Out_101 = true;
	SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_102;
	UnityEngine.GameObject[] logic_SetPuzzleStateAction_Target_102 = new UnityEngine.GameObject[]{};
	PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_102 = PuzzleItemBase.PuzzleStates.Available;
	bool logic_SetPuzzleStateAction_Out_102 = true;
	/// <summary>
	/// Compare node 106 holds "End" in A.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_106;
	string logic_uScriptCon_CompareString_A_106 = (string)"End";
	string logic_uScriptCon_CompareString_B_106 = (string)"";
	bool logic_uScriptCon_CompareString_Same_106;
	bool logic_uScriptCon_CompareString_Different_106;
	/// <summary>
	/// ToggleVisibility node 108 follows the layout of node 1.
	/// </summary>
	ToggleVisibility logic_ToggleVisibility_ToggleVisibility_108;
	UnityEngine.GameObject[] logic_ToggleVisibility_Target_108 = new UnityEngine.GameObject[]{};
	bool logic_ToggleVisibility_Out_108 = true;
	/// <summary>
	/// Compare nodes 110 and 111 hold "End" in A.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_110;
	string logic_uScriptCon_CompareString_A_110 = (string)"End";
	string logic_uScriptCon_CompareString_B_110 = (string)"";
	bool logic_uScriptCon_CompareString_Same_110;
	bool logic_uScriptCon_CompareString_Different_110;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_111;
	string logic_uScriptCon_CompareString_A_111 = (string)"End";
	string logic_uScriptCon_CompareString_B_111 = (string)"";
	bool logic_uScriptCon_CompareString_Same_111;
	bool logic_uScriptCon_CompareString_Different_111;
	/// <summary>
	/// PlayAnimation node 112 uses WrapMode.Once with StopOtherAnimations true, the same settings
	/// as node 27.
	/// </summary>
	uScriptAct_PlayAnimation logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_112;
	UnityEngine.GameObject[] logic_uScriptAct_PlayAnimation_Target_112 = new UnityEngine.GameObject[] {};
	string logic_uScriptAct_PlayAnimation_Animation_112 = "";
	float logic_uScriptAct_PlayAnimation_SpeedFactor_112 = 1f;
	UnityEngine.WrapMode logic_uScriptAct_PlayAnimation_AnimWrapMode_112 = UnityEngine.WrapMode.Once;
	bool logic_uScriptAct_PlayAnimation_StopOtherAnimations_112 = true;
	bool logic_uScriptAct_PlayAnimation_Out_112 = true;
	/// <summary>
	/// Compare node 114 holds "End" in A.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_114;
	string logic_uScriptCon_CompareString_A_114 = (string)"End";
	string logic_uScriptCon_CompareString_B_114 = (string)"";
	bool logic_uScriptCon_CompareString_Same_114;
	bool logic_uScriptCon_CompareString_Different_114;
	/// <summary>
	/// ToggleVisibility node 115 follows the layout of node 1.
	/// </summary>
	ToggleVisibility logic_ToggleVisibility_ToggleVisibility_115;
	UnityEngine.GameObject[] logic_ToggleVisibility_Target_115 = new UnityEngine.GameObject[]{};
	bool logic_ToggleVisibility_Out_115 = true;
	/// <summary>
	/// Node 117 matches nodes 27 and 112: it plays once at a speed factor of 1.
	/// </summary>
	uScriptAct_PlayAnimation logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_117;
	UnityEngine.GameObject[] logic_uScriptAct_PlayAnimation_Target_117 = new UnityEngine.GameObject[] {};
	string logic_uScriptAct_PlayAnimation_Animation_117 = "";
	float logic_uScriptAct_PlayAnimation_SpeedFactor_117 = 1f;
	UnityEngine.WrapMode logic_uScriptAct_PlayAnimation_AnimWrapMode_117 = UnityEngine.WrapMode.Once;
	bool logic_uScriptAct_PlayAnimation_StopOtherAnimations_117 = true;
	bool logic_uScriptAct_PlayAnimation_Out_117 = true;
	/// <summary>
	/// ClearParticles is true here but false on particle node 143. Apart from their targets, that
	/// is the only input setting in which the two particle nodes differ.
	/// </summary>
	uScriptAct_ParticleSystem logic_uScriptAct_ParticleSystem_uScriptAct_ParticleSystem_118;
	UnityEngine.GameObject[] logic_uScriptAct_ParticleSystem_Target_118 = new UnityEngine.GameObject[] {};
	bool logic_uScriptAct_ParticleSystem_ClearParticles_118 = true;
	bool logic_uScriptAct_ParticleSystem_Out_118 = true;
	/// <summary>
	/// Saved-animation node 129 is the only PlaySavedAnimationAction node set to WrapMode.Once; the
	/// others use Default or Loop.
	/// </summary>
	PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_129;
	UnityEngine.GameObject[] logic_PlaySavedAnimationAction_Target_129 = new UnityEngine.GameObject[]{};
	string logic_PlaySavedAnimationAction_Animation_129 = "";
	float logic_PlaySavedAnimationAction_SpeedFactor_129 = 1f;
	UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_129 = UnityEngine.WrapMode.Once;
	bool logic_PlaySavedAnimationAction_StopOtherAnimations_129 = true;
	bool logic_PlaySavedAnimationAction_BlockInput_129 = true;
	bool logic_PlaySavedAnimationAction_Out_129 = true;
	/// <summary>
	/// The ambient-mood node declares only a name input and, unlike the other action nodes here, no
	/// Out flag.
	/// </summary>
	SwitchAmbientMoodAction logic_SwitchAmbientMoodAction_SwitchAmbientMoodAction_131;
	string logic_SwitchAmbientMoodAction_AmbientName_131 = "";
	/// <summary>
	/// Each ControlAudioSource node (132, 134, 136, 138 and 299) holds one Source that starts null,
	/// plus an Out flag. Each node has a Play and a Stop relay.
	/// </summary>
	ControlAudioSource logic_ControlAudioSource_ControlAudioSource_132;
	UnityEngine.AudioSource logic_ControlAudioSource_Source_132 = default(UnityEngine.AudioSource);
	bool logic_ControlAudioSource_Out_132 = true;
	ControlAudioSource logic_ControlAudioSource_ControlAudioSource_134;
	UnityEngine.AudioSource logic_ControlAudioSource_Source_134 = default(UnityEngine.AudioSource);
	bool logic_ControlAudioSource_Out_134 = true;
	ControlAudioSource logic_ControlAudioSource_ControlAudioSource_136;
	UnityEngine.AudioSource logic_ControlAudioSource_Source_136 = default(UnityEngine.AudioSource);
	bool logic_ControlAudioSource_Out_136 = true;
	ControlAudioSource logic_ControlAudioSource_ControlAudioSource_138;
	UnityEngine.AudioSource logic_ControlAudioSource_Source_138 = default(UnityEngine.AudioSource);
	bool logic_ControlAudioSource_Out_138 = true;
	/// <summary>
	/// ToggleVisibility node 140 follows the layout of node 1.
	/// </summary>
	ToggleVisibility logic_ToggleVisibility_ToggleVisibility_140;
	UnityEngine.GameObject[] logic_ToggleVisibility_Target_140 = new UnityEngine.GameObject[]{};
	bool logic_ToggleVisibility_Out_140 = true;
	/// <summary>
	/// Compare node 141 holds "End" in A.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_141;
	string logic_uScriptCon_CompareString_A_141 = (string)"End";
	string logic_uScriptCon_CompareString_B_141 = (string)"";
	bool logic_uScriptCon_CompareString_Same_141;
	bool logic_uScriptCon_CompareString_Different_141;
	/// <summary>
	/// Particle node 143 keeps ClearParticles false, unlike node 118.
	/// </summary>
	uScriptAct_ParticleSystem logic_uScriptAct_ParticleSystem_uScriptAct_ParticleSystem_143;
	UnityEngine.GameObject[] logic_uScriptAct_ParticleSystem_Target_143 = new UnityEngine.GameObject[] {};
	bool logic_uScriptAct_ParticleSystem_ClearParticles_143 = false;
	bool logic_uScriptAct_ParticleSystem_Out_143 = true;
	/// <summary>
	/// This ControlAudioSource node uses the same Source and Out layout as nodes 132 to 138.
	/// </summary>
	ControlAudioSource logic_ControlAudioSource_ControlAudioSource_299;
	UnityEngine.AudioSource logic_ControlAudioSource_Source_299 = default(UnityEngine.AudioSource);
	bool logic_ControlAudioSource_Out_299 = true;
	/// <summary>
	/// These event_ fields are reference fields without initialisers, so they stay null until
	/// assigned. Suffixes 0, 8, 12 and 71 keep one Instance each. Suffix 36 keeps a Sender and an
	/// EventName, and suffix 65 keeps all three.
	/// </summary>
	UnityEngine.GameObject event_UnityEngine_GameObject_Instance_0;
	UnityEngine.GameObject event_UnityEngine_GameObject_Instance_8;
	UnityEngine.GameObject event_UnityEngine_GameObject_Instance_12;
	UnityEngine.GameObject event_UnityEngine_GameObject_Sender_36;
	System.String event_UnityEngine_GameObject_EventName_36;
	UnityEngine.GameObject event_UnityEngine_GameObject_Sender_65;
	System.String event_UnityEngine_GameObject_EventName_65;
	UnityEngine.GameObject event_UnityEngine_GameObject_Instance_65;
	UnityEngine.GameObject event_UnityEngine_GameObject_Instance_71;
	/// <summary>
	/// Plug argument fields. Suffix 5 carries only an Instance object, matching
	/// Relay_RevealSecondSlider_5.
	/// </summary>
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_5 = default(UnityEngine.GameObject);
	/// <summary>
	/// Suffixes 34, 41 and 63 carry the same four arguments: faceObject, cinematicCam, animName and
	/// Instance. These match the three AnimateToFace relays, and all start null.
	/// </summary>
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_34 = default(UnityEngine.GameObject);
	UnityEngine.Camera method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_cinematicCam_34 = default(UnityEngine.Camera);
	System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_animName_34 = default(System.String);
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_34 = default(UnityEngine.GameObject);
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_41 = default(UnityEngine.GameObject);
	UnityEngine.Camera method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_cinematicCam_41 = default(UnityEngine.Camera);
	System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_animName_41 = default(System.String);
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_41 = default(UnityEngine.GameObject);
	/// <summary>
	/// Suffix 49 carries only an Instance object, matching Relay_Deactivate_49.
	/// </summary>
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_49 = default(UnityEngine.GameObject);
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_63 = default(UnityEngine.GameObject);
	UnityEngine.Camera method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_cinematicCam_63 = default(UnityEngine.Camera);
	System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_animName_63 = default(System.String);
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_63 = default(UnityEngine.GameObject);
	/// <summary>
	/// Both noise-frame counts, 76 and 107, start at 0.
	/// </summary>
	System.Int32 method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_numNoiseFramesToUse_76 = (int)0;
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_76 = default(UnityEngine.GameObject);
	/// <summary>
	/// Both index arguments, 82 and 83, start at -1, a value no zero-based array position takes.
	/// </summary>
	System.Int32 method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_index_82 = (int)-1;
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_82 = default(UnityEngine.GameObject);
	System.Int32 method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_index_83 = (int)-1;
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_83 = default(UnityEngine.GameObject);
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_85 = default(UnityEngine.GameObject);
	System.Int32 method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_numNoiseFramesToUse_107 = (int)0;
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_107 = default(UnityEngine.GameObject);
	/// <summary>
	/// The enabled argument for suffix 128 starts true.
	/// </summary>
	System.Boolean method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enabled_128 = (bool)true;
	UnityEngine.GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_128 = default(UnityEngine.GameObject);
	/// <summary>
	/// This is a public parameterless constructor, so the class can be created without arguments.
	/// </summary>
	public Epilogue_MazeSlider()
	{
	}
	/// <summary>
	/// SyncUnityHooks, SyncEventListeners and UnregisterEventListeners are private, so only code
	/// inside this class can call them.
	/// </summary>
	private void SyncUnityHooks()
	{
	}
	private void SyncEventListeners()
	{
	}
	private void UnregisterEventListeners()
	{
	}
	/// <summary>
	/// This overrides the uScriptLogic member of the same signature, which takes the GameObject
	/// that acts as parent.
	/// </summary>
	public override void SetParent(UnityEngine.GameObject g)
	{
	}
	/// <summary>
	/// Awake, Start, Update and OnDestroy are public, parameterless and named after Unity's
	/// lifecycle messages.
	/// </summary>
	public void Awake()
	{
	}
	public void Start()
	{
	}
	public void Update()
	{
	}
	public void OnDestroy()
	{
	}
	/// <summary>
	/// Handlers with this (object, EventArgs) signature fit System.EventHandler, so they can be
	/// attached to standard .NET events.
	/// </summary>
	private void Instance_OnHitSolution_0(System.Object o, System.EventArgs e)
	{
	}
	/// <summary>
	/// Suffix 8 has four handlers: OnFadeInFinished, SolvedEventHandler, UnSolvedEventHandler and
	/// LockedTouchEventHandler. Suffix 71 repeats the same set.
	/// </summary>
	private void Instance_OnFadeInFinished_8(System.Object o, System.EventArgs e)
	{
	}
	private void Instance_SolvedEventHandler_8(System.Object o, System.EventArgs e)
	{
	}
	private void Instance_UnSolvedEventHandler_8(System.Object o, System.EventArgs e)
	{
	}
	private void Instance_LockedTouchEventHandler_8(System.Object o, System.EventArgs e)
	{
	}
	private void Instance_OnHitSolution_12(System.Object o, System.EventArgs e)
	{
	}
	/// <summary>
	/// The two custom-event handlers, 36 and 65, take uScript_CustomEvent.CustomEventBoolArgs
	/// instead of plain EventArgs. That matches the Sender and EventName fields kept for those
	/// suffixes.
	/// </summary>
	private void Instance_OnCustomEvent_36(System.Object o, uScript_CustomEvent.CustomEventBoolArgs e)
	{
	}
	private void Instance_OnCustomEvent_65(System.Object o, uScript_CustomEvent.CustomEventBoolArgs e)
	{
	}
	/// <summary>
	/// These are the four handlers for suffix 71, parallel to those for suffix 8.
	/// </summary>
	private void Instance_OnFadeInFinished_71(System.Object o, System.EventArgs e)
	{
	}
	private void Instance_SolvedEventHandler_71(System.Object o, System.EventArgs e)
	{
	}
	private void Instance_UnSolvedEventHandler_71(System.Object o, System.EventArgs e)
	{
	}
	private void Instance_LockedTouchEventHandler_71(System.Object o, System.EventArgs e)
	{
	}
	/// <summary>
	/// Every ToggleVisibility node has three handlers, OnOut, OffOut and ToggleOut, one per output.
	/// </summary>
	private void ToggleVisibility_OnOut_1(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OffOut_1(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_ToggleOut_1(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OnOut_13(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OffOut_13(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_ToggleOut_13(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OnOut_17(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OffOut_17(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_ToggleOut_17(System.Object o, System.EventArgs e)
	{
	}
	/// <summary>
	/// Each PlayAnimation and PlaySavedAnimationAction node has a single Finished handler with its
	/// own suffix.
	/// </summary>
	private void uScriptAct_PlayAnimation_Finished_27(System.Object o, System.EventArgs e)
	{
	}
	/// <summary>
	/// The fade node is the only one here with two completion handlers, one for fade-in and one for
	/// fade-out.
	/// </summary>
	private void FadeScreenAction_FadeInFinished_51(System.Object o, System.EventArgs e)
	{
	}
	private void FadeScreenAction_FadeOutFinished_51(System.Object o, System.EventArgs e)
	{
	}
	private void PlaySavedAnimationAction_Finished_53(System.Object o, System.EventArgs e)
	{
	}
	private void uScriptAct_PlayAnimation_Finished_57(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OnOut_69(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OffOut_69(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_ToggleOut_69(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OnOut_72(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OffOut_72(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_ToggleOut_72(System.Object o, System.EventArgs e)
	{
	}
	/// <summary>
	/// The SetAnimationSpeed node's handler is named Out rather than Finished.
	/// </summary>
	private void uScriptAct_SetAnimationSpeed_Out_79(System.Object o, System.EventArgs e)
	{
	}
	private void PlaySavedAnimationAction_Finished_86(System.Object o, System.EventArgs e)
	{
	}
	private void PlaySavedAnimationAction_Finished_87(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OnOut_90(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OffOut_90(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_ToggleOut_90(System.Object o, System.EventArgs e)
	{
	}
	private void PlaySavedAnimationAction_Finished_93(System.Object o, System.EventArgs e)
	{
	}
	private void PlaySavedAnimationAction_Finished_95(System.Object o, System.EventArgs e)
	{
	}
	private void PlaySavedAnimationAction_Finished_97(System.Object o, System.EventArgs e)
	{
	}
	private void PlaySavedAnimationAction_Finished_99(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OnOut_108(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OffOut_108(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_ToggleOut_108(System.Object o, System.EventArgs e)
	{
	}
	private void uScriptAct_PlayAnimation_Finished_112(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OnOut_115(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OffOut_115(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_ToggleOut_115(System.Object o, System.EventArgs e)
	{
	}
	private void uScriptAct_PlayAnimation_Finished_117(System.Object o, System.EventArgs e)
	{
	}
	private void PlaySavedAnimationAction_Finished_129(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OnOut_140(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_OffOut_140(System.Object o, System.EventArgs e)
	{
	}
	private void ToggleVisibility_ToggleOut_140(System.Object o, System.EventArgs e)
	{
	}
	/// <summary>
	/// The leading underscore keeps this apart from the parameterless Start above, because C#
	/// forbids two members with the same name and signature. FriendlyName still gives it the
	/// display name Start.
	/// </summary>
	[FriendlyName("Start", "")]
	public void _Start()
	{
	}
	/// <summary>
	/// The Relay_ methods are private and parameterless; each name is a socket name followed by the
	/// owning node's suffix.
	/// </summary>
	private void Relay_OnHitSolution_0()
	{
	}
	/// <summary>
	/// Node 1 has six relays: three named after its outputs (OnOut, OffOut, ToggleOut) and three
	/// after its inputs (TurnOn, TurnOff, Toggle). The other ToggleVisibility nodes repeat this
	/// set.
	/// </summary>
	private void Relay_OnOut_1()
	{
	}
	private void Relay_OffOut_1()
	{
	}
	private void Relay_ToggleOut_1()
	{
	}
	private void Relay_TurnOn_1()
	{
	}
	private void Relay_TurnOff_1()
	{
	}
	private void Relay_Toggle_1()
	{
	}
	/// <summary>
	/// Shares suffix 5 with the Instance plug argument declared among the method_ fields.
	/// </summary>
	private void Relay_RevealSecondSlider_5()
	{
	}
	private void Relay_In_6()
	{
	}
	/// <summary>
	/// These four relays mirror the four event handlers for suffix 8, socket for socket.
	/// </summary>
	private void Relay_OnFadeInFinished_8()
	{
	}
	private void Relay_SolvedEventHandler_8()
	{
	}
	private void Relay_UnSolvedEventHandler_8()
	{
	}
	private void Relay_LockedTouchEventHandler_8()
	{
	}
	private void Relay_Connection_9()
	{
	}
	private void Relay_In_10()
	{
	}
	private void Relay_OnHitSolution_12()
	{
	}
	private void Relay_OnOut_13()
	{
	}
	private void Relay_OffOut_13()
	{
	}
	private void Relay_ToggleOut_13()
	{
	}
	private void Relay_TurnOn_13()
	{
	}
	private void Relay_TurnOff_13()
	{
	}
	private void Relay_Toggle_13()
	{
	}
	private void Relay_OnOut_17()
	{
	}
	private void Relay_OffOut_17()
	{
	}
	private void Relay_ToggleOut_17()
	{
	}
	private void Relay_TurnOn_17()
	{
	}
	private void Relay_TurnOff_17()
	{
	}
	private void Relay_Toggle_17()
	{
	}
	/// <summary>
	/// Relays 21 and 23 belong to SetPuzzleStateAction nodes whose State starts at Available.
	/// </summary>
	private void Relay_In_21()
	{
	}
	private void Relay_In_23()
	{
	}
	private void Relay_In_25()
	{
	}
	/// <summary>
	/// Node 27 has two relays, In and Finished; the Finished relay pairs with the Finished handler
	/// of the same suffix.
	/// </summary>
	private void Relay_Finished_27()
	{
	}
	private void Relay_In_27()
	{
	}
	/// <summary>
	/// Relays 29 and 31 drive the two hint nodes, whose Available input starts false.
	/// </summary>
	private void Relay_In_29()
	{
	}
	private void Relay_In_31()
	{
	}
	/// <summary>
	/// Pairs with the four suffix-34 plug arguments: faceObject, cinematicCam, animName and
	/// Instance.
	/// </summary>
	private void Relay_AnimateToFace_34()
	{
	}
	/// <summary>
	/// Pairs with the suffix-36 handler, which takes CustomEventBoolArgs.
	/// </summary>
	private void Relay_OnCustomEvent_36()
	{
	}
	/// <summary>
	/// Relay for compare node 37, whose A input holds "End".
	/// </summary>
	private void Relay_In_37()
	{
	}
	private void Relay_AnimateToFace_41()
	{
	}
	/// <summary>
	/// Each delay node has an In relay and a DrivenDelay relay. For node 43 the Duration is 2.
	/// </summary>
	private void Relay_In_43()
	{
	}
	private void Relay_DrivenDelay_43()
	{
	}
	/// <summary>
	/// One In relay for each of the four SaveProgressAction nodes, 44 to 47.
	/// </summary>
	private void Relay_In_44()
	{
	}
	private void Relay_In_45()
	{
	}
	private void Relay_In_46()
	{
	}
	private void Relay_In_47()
	{
	}
	/// <summary>
	/// Delay node 48's relays; its Duration is 2.5.
	/// </summary>
	private void Relay_In_48()
	{
	}
	private void Relay_DrivenDelay_48()
	{
	}
	/// <summary>
	/// Pairs with the suffix-49 Instance plug argument.
	/// </summary>
	private void Relay_Deactivate_49()
	{
	}
	/// <summary>
	/// Delay node 50's relays; its Duration is 3.5.
	/// </summary>
	private void Relay_In_50()
	{
	}
	private void Relay_DrivenDelay_50()
	{
	}
	/// <summary>
	/// The fade node has four relays: FadeIn and FadeOut, plus one for each of its two completion
	/// handlers.
	/// </summary>
	private void Relay_FadeInFinished_51()
	{
	}
	private void Relay_FadeOutFinished_51()
	{
	}
	private void Relay_FadeIn_51()
	{
	}
	private void Relay_FadeOut_51()
	{
	}
	/// <summary>
	/// Relay for the level-complete node, which has no inputs of its own.
	/// </summary>
	private void Relay_In_52()
	{
	}
	/// <summary>
	/// Node 53 is a saved-animation node using WrapMode.Default; these relays follow its In and
	/// Finished sockets.
	/// </summary>
	private void Relay_Finished_53()
	{
	}
	private void Relay_In_53()
	{
	}
	private void Relay_In_56()
	{
	}
	private void Relay_Finished_57()
	{
	}
	private void Relay_In_57()
	{
	}
	private void Relay_StartFlicker_59()
	{
	}
	private void Relay_EndFlicker_60()
	{
	}
	private void Relay_StartFlicker_61()
	{
	}
	private void Relay_StartFlicker_62()
	{
	}
	/// <summary>
	/// Pairs with the suffix-63 plug arguments, which have the same four-argument shape as suffixes
	/// 34 and 41.
	/// </summary>
	private void Relay_AnimateToFace_63()
	{
	}
	/// <summary>
	/// Pairs with the suffix-65 handler and with the Sender, EventName and Instance fields kept for
	/// that suffix.
	/// </summary>
	private void Relay_OnCustomEvent_65()
	{
	}
	private void Relay_In_67()
	{
	}
	private void Relay_In_68()
	{
	}
	private void Relay_OnOut_69()
	{
	}
	private void Relay_OffOut_69()
	{
	}
	private void Relay_ToggleOut_69()
	{
	}
	private void Relay_TurnOn_69()
	{
	}
	private void Relay_TurnOff_69()
	{
	}
	private void Relay_Toggle_69()
	{
	}
	/// <summary>
	/// These four relays mirror the four suffix-71 event handlers.
	/// </summary>
	private void Relay_OnFadeInFinished_71()
	{
	}
	private void Relay_SolvedEventHandler_71()
	{
	}
	private void Relay_UnSolvedEventHandler_71()
	{
	}
	private void Relay_LockedTouchEventHandler_71()
	{
	}
	private void Relay_OnOut_72()
	{
	}
	private void Relay_OffOut_72()
	{
	}
	private void Relay_ToggleOut_72()
	{
	}
	private void Relay_TurnOn_72()
	{
	}
	private void Relay_TurnOff_72()
	{
	}
	private void Relay_Toggle_72()
	{
	}
	/// <summary>
	/// Pairs with numNoiseFramesToUse_76, which starts at 0.
	/// </summary>
	private void Relay_TriggerGogglesNoise_76()
	{
	}
	private void Relay_In_77()
	{
	}
	/// <summary>
	/// SetAnimationSpeed node 79 exposes In and Out relays rather than In and Finished.
	/// </summary>
	private void Relay_Out_79()
	{
	}
	private void Relay_In_79()
	{
	}
	private void Relay_In_80()
	{
	}
	private void Relay_In_81()
	{
	}
	/// <summary>
	/// Relays 82 and 83 pair with index arguments that both start at -1.
	/// </summary>
	private void Relay_SetAlternateTexture_82()
	{
	}
	private void Relay_SetAlternateTexture_83()
	{
	}
	private void Relay_In_84()
	{
	}
	/// <summary>
	/// Pairs with the suffix-85 Instance plug argument.
	/// </summary>
	private void Relay_DisableDistortion_85()
	{
	}
	/// <summary>
	/// Nodes 86 and 87 are looping saved-animation nodes, each with an In and a Finished relay.
	/// </summary>
	private void Relay_Finished_86()
	{
	}
	private void Relay_In_86()
	{
	}
	private void Relay_Finished_87()
	{
	}
	private void Relay_In_87()
	{
	}
	private void Relay_OnOut_90()
	{
	}
	private void Relay_OffOut_90()
	{
	}
	private void Relay_ToggleOut_90()
	{
	}
	private void Relay_TurnOn_90()
	{
	}
	private void Relay_TurnOff_90()
	{
	}
	private void Relay_Toggle_90()
	{
	}
	/// <summary>
	/// Nodes 93, 95, 97 and 99 are the remaining looping saved-animation nodes, with the same In
	/// and Finished relay pair as nodes 86 and 87.
	/// </summary>
	private void Relay_Finished_93()
	{
	}
	private void Relay_In_93()
	{
	}
	private void Relay_Finished_95()
	{
	}
	private void Relay_In_95()
	{
	}
	private void Relay_Finished_97()
	{
	}
	private void Relay_In_97()
	{
	}
	private void Relay_Finished_99()
	{
	}
	private void Relay_In_99()
	{
	}
	/// <summary>
	/// Relays for SetPuzzleStateAction nodes 100, 101 and 102.
	/// </summary>
	private void Relay_In_100()
	{
	}
	private void Relay_In_101()
	{
	}
	private void Relay_In_102()
	{
	}
	private void Relay_In_106()
	{
	}
	/// <summary>
	/// Pairs with numNoiseFramesToUse_107, which also starts at 0.
	/// </summary>
	private void Relay_TriggerGogglesNoise_107()
	{
	}
	private void Relay_OnOut_108()
	{
	}
	private void Relay_OffOut_108()
	{
	}
	private void Relay_ToggleOut_108()
	{
	}
	private void Relay_TurnOn_108()
	{
	}
	private void Relay_TurnOff_108()
	{
	}
	private void Relay_Toggle_108()
	{
	}
	private void Relay_In_110()
	{
	}
	private void Relay_In_111()
	{
	}
	/// <summary>
	/// PlayAnimation node 112 plays once; Finished and In follow the node-27 pattern.
	/// </summary>
	private void Relay_Finished_112()
	{
	}
	private void Relay_In_112()
	{
	}
	private void Relay_In_114()
	{
	}
	private void Relay_OnOut_115()
	{
	}
	private void Relay_OffOut_115()
	{
	}
	private void Relay_ToggleOut_115()
	{
	}
	private void Relay_TurnOn_115()
	{
	}
	private void Relay_TurnOff_115()
	{
	}
	private void Relay_Toggle_115()
	{
	}
	/// <summary>
	/// PlayAnimation node 117 repeats the node-112 settings.
	/// </summary>
	private void Relay_Finished_117()
	{
	}
	private void Relay_In_117()
	{
	}
	/// <summary>
	/// Node 118 has a StartEmitting relay and a StopEmitting relay, and clears particles because
	/// its ClearParticles input is true.
	/// </summary>
	private void Relay_StartEmitting_118()
	{
	}
	private void Relay_StopEmitting_118()
	{
	}
	private void Relay_StartFlicker_125()
	{
	}
	/// <summary>
	/// Pairs with the suffix-128 enabled argument, which starts true.
	/// </summary>
	private void Relay_SetGogglesButtonEnabled_128()
	{
	}
	/// <summary>
	/// Node 129 is the single saved-animation node set to play once.
	/// </summary>
	private void Relay_Finished_129()
	{
	}
	private void Relay_In_129()
	{
	}
	/// <summary>
	/// Only an In relay exists for suffix 131, matching the ambient-mood node's lack of an Out
	/// flag.
	/// </summary>
	private void Relay_In_131()
	{
	}
	/// <summary>
	/// Each ControlAudioSource node has a Play relay and a Stop relay for its own Source field.
	/// </summary>
	private void Relay_Play_132()
	{
	}
	private void Relay_Stop_132()
	{
	}
	private void Relay_Play_134()
	{
	}
	private void Relay_Stop_134()
	{
	}
	private void Relay_Play_136()
	{
	}
	private void Relay_Stop_136()
	{
	}
	private void Relay_Play_138()
	{
	}
	private void Relay_Stop_138()
	{
	}
	private void Relay_OnOut_140()
	{
	}
	private void Relay_OffOut_140()
	{
	}
	private void Relay_ToggleOut_140()
	{
	}
	private void Relay_TurnOn_140()
	{
	}
	private void Relay_TurnOff_140()
	{
	}
	private void Relay_Toggle_140()
	{
	}
	/// <summary>
	/// Relay for compare node 141, which holds "End" in A like every other compare node here.
	/// </summary>
	private void Relay_In_141()
	{
	}
	/// <summary>
	/// Node 143 has the same two emitting relays as node 118, but its ClearParticles input is
	/// false.
	/// </summary>
	private void Relay_StartEmitting_143()
	{
	}
	private void Relay_StopEmitting_143()
	{
	}
	/// <summary>
	/// Play and Stop relays for ControlAudioSource node 299, following the layout of nodes 132 to
	/// 138.
	/// </summary>
	private void Relay_Play_299()
	{
	}
	private void Relay_Stop_299()
	{
	}
}
