/*
 * Holds the state of a uScript logic graph as a serializable uScriptLogic subclass. The graph
 * combines animation playback, puzzle-state, inventory, hint, face-lock, visibility, save,
 * screen-fade, audio, delay and comparison nodes. Each node is a numbered group: an action or
 * condition instance, its input and output fields, and event-handler and Relay methods whose names
 * end in the same number, so searching for a suffix finds all the parts of one node. Scene-object
 * variables are GameObject fields paired with a _previous twin, and public bool fields such as
 * Cog1InPlace, Got1stCog and DialGearSpinning hold progress flags. ClockSolved is the one public
 * event, and Begin and Close are the public entry points named for the graph.
 */
using UnityEngine;

   /// <summary>
   /// Marks the class for serialization, so its public fields of serializable types, including
   /// every public bool flag below, are written out and read back with it. NodePathAttribute and
   /// the FriendlyNameAttribute lines are metadata that can only be observed through reflection and
   /// change no behaviour of the class itself. The display name "Outershell_Cogs" differs in letter
   /// case from the class name OuterShell_Cogs, so a case-sensitive lookup by one will not match
   /// the other.
   /// </summary>
   [System.Serializable]
   [NodePathAttribute("Graphs")]
   [FriendlyNameAttribute("Outershell_Cogs", "")]
   public class OuterShell_Cogs : uScriptLogic
   {
      // Uses Unity Hooks
      private GameObject parentGameObject;
      /// <summary>
      /// Has no initializer, so, like parentGameObject above, it holds null until something assigns
      /// it, and any access before then must expect null.
      /// </summary>
      private uScript_GUI thisScriptsOnGuiListener;
      /// <summary>
      /// Every local_N GameObject field is declared directly before a local_N_previous twin of the
      /// same type. Both start as default(GameObject), which is null because GameObject is a
      /// reference type, so code reading either field has to handle null until the pair is filled.
      /// </summary>
      private GameObject local_1_UnityEngine_GameObject = default(GameObject);
      private GameObject local_1_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_5_UnityEngine_GameObject = default(GameObject);
      private GameObject local_5_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// The only int among the local_N fields. It starts at 0 and, unlike the GameObject locals
      /// around it, has no _previous twin.
      /// </summary>
      private int local_6_System_Int32 = (int)0;
      private GameObject local_9_UnityEngine_GameObject = default(GameObject);
      private GameObject local_9_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_11_UnityEngine_GameObject = default(GameObject);
      private GameObject local_11_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// Public, so it is serialized with the object and shown in Unity's Inspector. The false
      /// initializer applies only to a newly created instance, because a value saved with a scene
      /// or prefab replaces it when the object is loaded. Changing the initializer therefore does
      /// not change objects that were already saved.
      /// </summary>
      public bool InLeftPosition = (bool)false;
      private GameObject local_22_UnityEngine_GameObject = default(GameObject);
      private GameObject local_22_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_23_UnityEngine_GameObject = default(GameObject);
      private GameObject local_23_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_26_UnityEngine_GameObject = default(GameObject);
      private GameObject local_26_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_27_UnityEngine_GameObject = default(GameObject);
      private GameObject local_27_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_28_UnityEngine_GameObject = default(GameObject);
      private GameObject local_28_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_34_UnityEngine_GameObject = default(GameObject);
      private GameObject local_34_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_36_UnityEngine_GameObject = default(GameObject);
      private GameObject local_36_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_39_UnityEngine_GameObject = default(GameObject);
      private GameObject local_39_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_41_UnityEngine_GameObject = default(GameObject);
      private GameObject local_41_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_42_UnityEngine_GameObject = default(GameObject);
      private GameObject local_42_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_44_UnityEngine_GameObject = default(GameObject);
      private GameObject local_44_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_46_UnityEngine_GameObject = default(GameObject);
      private GameObject local_46_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_47_UnityEngine_GameObject = default(GameObject);
      private GameObject local_47_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_49_UnityEngine_GameObject = default(GameObject);
      private GameObject local_49_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_50_UnityEngine_GameObject = default(GameObject);
      private GameObject local_50_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_52_UnityEngine_GameObject = default(GameObject);
      private GameObject local_52_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_53_UnityEngine_GameObject = default(GameObject);
      private GameObject local_53_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_54_UnityEngine_GameObject = default(GameObject);
      private GameObject local_54_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_55_UnityEngine_GameObject = default(GameObject);
      private GameObject local_55_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_56_UnityEngine_GameObject = default(GameObject);
      private GameObject local_56_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_58_UnityEngine_GameObject = default(GameObject);
      private GameObject local_58_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_60_UnityEngine_GameObject = default(GameObject);
      private GameObject local_60_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_61_UnityEngine_GameObject = default(GameObject);
      private GameObject local_61_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_62_UnityEngine_GameObject = default(GameObject);
      private GameObject local_62_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_63_UnityEngine_GameObject = default(GameObject);
      private GameObject local_63_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_66_UnityEngine_GameObject = default(GameObject);
      private GameObject local_66_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_67_UnityEngine_GameObject = default(GameObject);
      private GameObject local_67_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_68_UnityEngine_GameObject = default(GameObject);
      private GameObject local_68_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_70_UnityEngine_GameObject = default(GameObject);
      private GameObject local_70_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_71_UnityEngine_GameObject = default(GameObject);
      private GameObject local_71_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_73_UnityEngine_GameObject = default(GameObject);
      private GameObject local_73_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_76_UnityEngine_GameObject = default(GameObject);
      private GameObject local_76_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_79_UnityEngine_GameObject = default(GameObject);
      private GameObject local_79_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_81_UnityEngine_GameObject = default(GameObject);
      private GameObject local_81_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_83_UnityEngine_GameObject = default(GameObject);
      private GameObject local_83_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_84_UnityEngine_GameObject = default(GameObject);
      private GameObject local_84_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_86_UnityEngine_GameObject = default(GameObject);
      private GameObject local_86_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_87_UnityEngine_GameObject = default(GameObject);
      private GameObject local_87_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_91_UnityEngine_GameObject = default(GameObject);
      private GameObject local_91_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_93_UnityEngine_GameObject = default(GameObject);
      private GameObject local_93_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_95_UnityEngine_GameObject = default(GameObject);
      private GameObject local_95_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// Suffix numbers rise but skip values, such as 95 to 98 here. The skipped numbers belong to
      /// other nodes of the same graph, such as ToggleVisibility nodes 96 and 97 declared further
      /// down, so a gap in this list does not mean the number is free.
      /// </summary>
      private GameObject local_98_UnityEngine_GameObject = default(GameObject);
      private GameObject local_98_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_99_UnityEngine_GameObject = default(GameObject);
      private GameObject local_99_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_103_UnityEngine_GameObject = default(GameObject);
      private GameObject local_103_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_108_UnityEngine_GameObject = default(GameObject);
      private GameObject local_108_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_112_UnityEngine_GameObject = default(GameObject);
      private GameObject local_112_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_113_UnityEngine_GameObject = default(GameObject);
      private GameObject local_113_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_114_UnityEngine_GameObject = default(GameObject);
      private GameObject local_114_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_115_UnityEngine_GameObject = default(GameObject);
      private GameObject local_115_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_116_UnityEngine_GameObject = default(GameObject);
      private GameObject local_116_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_125_UnityEngine_GameObject = default(GameObject);
      private GameObject local_125_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_127_UnityEngine_GameObject = default(GameObject);
      private GameObject local_127_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_128_UnityEngine_GameObject = default(GameObject);
      private GameObject local_128_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_129_UnityEngine_GameObject = default(GameObject);
      private GameObject local_129_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_130_UnityEngine_GameObject = default(GameObject);
      private GameObject local_130_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_131_UnityEngine_GameObject = default(GameObject);
      private GameObject local_131_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_132_UnityEngine_GameObject = default(GameObject);
      private GameObject local_132_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_133_UnityEngine_GameObject = default(GameObject);
      private GameObject local_133_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_135_UnityEngine_GameObject = default(GameObject);
      private GameObject local_135_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_139_UnityEngine_GameObject = default(GameObject);
      private GameObject local_139_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_145_UnityEngine_GameObject = default(GameObject);
      private GameObject local_145_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_146_UnityEngine_GameObject = default(GameObject);
      private GameObject local_146_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_147_UnityEngine_GameObject = default(GameObject);
      private GameObject local_147_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_148_UnityEngine_GameObject = default(GameObject);
      private GameObject local_148_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_149_UnityEngine_GameObject = default(GameObject);
      private GameObject local_149_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_150_UnityEngine_GameObject = default(GameObject);
      private GameObject local_150_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_151_UnityEngine_GameObject = default(GameObject);
      private GameObject local_151_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_152_UnityEngine_GameObject = default(GameObject);
      private GameObject local_152_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_153_UnityEngine_GameObject = default(GameObject);
      private GameObject local_153_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_154_UnityEngine_GameObject = default(GameObject);
      private GameObject local_154_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_156_UnityEngine_GameObject = default(GameObject);
      private GameObject local_156_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_158_UnityEngine_GameObject = default(GameObject);
      private GameObject local_158_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_160_UnityEngine_GameObject = default(GameObject);
      private GameObject local_160_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_162_UnityEngine_GameObject = default(GameObject);
      private GameObject local_162_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_163_UnityEngine_GameObject = default(GameObject);
      private GameObject local_163_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_165_UnityEngine_GameObject = default(GameObject);
      private GameObject local_165_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_166_UnityEngine_GameObject = default(GameObject);
      private GameObject local_166_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_167_UnityEngine_GameObject = default(GameObject);
      private GameObject local_167_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_168_UnityEngine_GameObject = default(GameObject);
      private GameObject local_168_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_171_UnityEngine_GameObject = default(GameObject);
      private GameObject local_171_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_172_UnityEngine_GameObject = default(GameObject);
      private GameObject local_172_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_180_UnityEngine_GameObject = default(GameObject);
      private GameObject local_180_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_183_UnityEngine_GameObject = default(GameObject);
      private GameObject local_183_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_187_UnityEngine_GameObject = default(GameObject);
      private GameObject local_187_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_188_UnityEngine_GameObject = default(GameObject);
      private GameObject local_188_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_189_UnityEngine_GameObject = default(GameObject);
      private GameObject local_189_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_191_UnityEngine_GameObject = default(GameObject);
      private GameObject local_191_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_193_UnityEngine_GameObject = default(GameObject);
      private GameObject local_193_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_195_UnityEngine_GameObject = default(GameObject);
      private GameObject local_195_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_197_UnityEngine_GameObject = default(GameObject);
      private GameObject local_197_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_198_UnityEngine_GameObject = default(GameObject);
      private GameObject local_198_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_207_UnityEngine_GameObject = default(GameObject);
      private GameObject local_207_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_208_UnityEngine_GameObject = default(GameObject);
      private GameObject local_208_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_209_UnityEngine_GameObject = default(GameObject);
      private GameObject local_209_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_211_UnityEngine_GameObject = default(GameObject);
      private GameObject local_211_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_212_UnityEngine_GameObject = default(GameObject);
      private GameObject local_212_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_213_UnityEngine_GameObject = default(GameObject);
      private GameObject local_213_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_214_UnityEngine_GameObject = default(GameObject);
      private GameObject local_214_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_215_UnityEngine_GameObject = default(GameObject);
      private GameObject local_215_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_217_UnityEngine_GameObject = default(GameObject);
      private GameObject local_217_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_218_UnityEngine_GameObject = default(GameObject);
      private GameObject local_218_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_219_UnityEngine_GameObject = default(GameObject);
      private GameObject local_219_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_221_UnityEngine_GameObject = default(GameObject);
      private GameObject local_221_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_222_UnityEngine_GameObject = default(GameObject);
      private GameObject local_222_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_223_UnityEngine_GameObject = default(GameObject);
      private GameObject local_223_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_224_UnityEngine_GameObject = default(GameObject);
      private GameObject local_224_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_225_UnityEngine_GameObject = default(GameObject);
      private GameObject local_225_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_226_UnityEngine_GameObject = default(GameObject);
      private GameObject local_226_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_228_UnityEngine_GameObject = default(GameObject);
      private GameObject local_228_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_229_UnityEngine_GameObject = default(GameObject);
      private GameObject local_229_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_230_UnityEngine_GameObject = default(GameObject);
      private GameObject local_230_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_231_UnityEngine_GameObject = default(GameObject);
      private GameObject local_231_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_233_UnityEngine_GameObject = default(GameObject);
      private GameObject local_233_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_238_UnityEngine_GameObject = default(GameObject);
      private GameObject local_238_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_239_UnityEngine_GameObject = default(GameObject);
      private GameObject local_239_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_243_UnityEngine_GameObject = default(GameObject);
      private GameObject local_243_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_245_UnityEngine_GameObject = default(GameObject);
      private GameObject local_245_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_248_UnityEngine_GameObject = default(GameObject);
      private GameObject local_248_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_249_UnityEngine_GameObject = default(GameObject);
      private GameObject local_249_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_252_UnityEngine_GameObject = default(GameObject);
      private GameObject local_252_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_257_UnityEngine_GameObject = default(GameObject);
      private GameObject local_257_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_259_UnityEngine_GameObject = default(GameObject);
      private GameObject local_259_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_265_UnityEngine_GameObject = default(GameObject);
      private GameObject local_265_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_266_UnityEngine_GameObject = default(GameObject);
      private GameObject local_266_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_268_UnityEngine_GameObject = default(GameObject);
      private GameObject local_268_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_273_UnityEngine_GameObject = default(GameObject);
      private GameObject local_273_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_274_UnityEngine_GameObject = default(GameObject);
      private GameObject local_274_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_275_UnityEngine_GameObject = default(GameObject);
      private GameObject local_275_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_276_UnityEngine_GameObject = default(GameObject);
      private GameObject local_276_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_278_UnityEngine_GameObject = default(GameObject);
      private GameObject local_278_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_279_UnityEngine_GameObject = default(GameObject);
      private GameObject local_279_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_284_UnityEngine_GameObject = default(GameObject);
      private GameObject local_284_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_286_UnityEngine_GameObject = default(GameObject);
      private GameObject local_286_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// Cog1InPlace and Cog2InPlace follow the same rule as InLeftPosition. Each starts false only
      /// until a serialized value is loaded over it, and being public, each can also be written
      /// from outside the class.
      /// </summary>
      public bool Cog1InPlace = (bool)false;
      public bool Cog2InPlace = (bool)false;
      private GameObject local_293_UnityEngine_GameObject = default(GameObject);
      private GameObject local_293_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_294_UnityEngine_GameObject = default(GameObject);
      private GameObject local_294_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_296_UnityEngine_GameObject = default(GameObject);
      private GameObject local_296_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_298_UnityEngine_GameObject = default(GameObject);
      private GameObject local_298_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_300_UnityEngine_GameObject = default(GameObject);
      private GameObject local_300_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_302_UnityEngine_GameObject = default(GameObject);
      private GameObject local_302_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_304_UnityEngine_GameObject = default(GameObject);
      private GameObject local_304_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_305_UnityEngine_GameObject = default(GameObject);
      private GameObject local_305_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_307_UnityEngine_GameObject = default(GameObject);
      private GameObject local_307_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_312_UnityEngine_GameObject = default(GameObject);
      private GameObject local_312_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_313_UnityEngine_GameObject = default(GameObject);
      private GameObject local_313_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_314_UnityEngine_GameObject = default(GameObject);
      private GameObject local_314_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_315_UnityEngine_GameObject = default(GameObject);
      private GameObject local_315_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_319_UnityEngine_GameObject = default(GameObject);
      private GameObject local_319_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_320_UnityEngine_GameObject = default(GameObject);
      private GameObject local_320_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_321_UnityEngine_GameObject = default(GameObject);
      private GameObject local_321_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_323_UnityEngine_GameObject = default(GameObject);
      private GameObject local_323_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_326_UnityEngine_GameObject = default(GameObject);
      private GameObject local_326_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_328_UnityEngine_GameObject = default(GameObject);
      private GameObject local_328_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_330_UnityEngine_GameObject = default(GameObject);
      private GameObject local_330_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_331_UnityEngine_GameObject = default(GameObject);
      private GameObject local_331_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_332_UnityEngine_GameObject = default(GameObject);
      private GameObject local_332_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_335_UnityEngine_GameObject = default(GameObject);
      private GameObject local_335_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_337_UnityEngine_GameObject = default(GameObject);
      private GameObject local_337_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_341_UnityEngine_GameObject = default(GameObject);
      private GameObject local_341_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_342_UnityEngine_GameObject = default(GameObject);
      private GameObject local_342_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_343_UnityEngine_GameObject = default(GameObject);
      private GameObject local_343_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_345_UnityEngine_GameObject = default(GameObject);
      private GameObject local_345_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// The jump from 345 to 360 spans PlaySavedAnimationAction 346, Relay_Connection_347, delay
      /// node 348 and the unbroken run of SaveProgressAction nodes 349 to 359, none of which needs
      /// a scene-object variable of its own.
      /// </summary>
      private GameObject local_360_UnityEngine_GameObject = default(GameObject);
      private GameObject local_360_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_361_UnityEngine_GameObject = default(GameObject);
      private GameObject local_361_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_362_UnityEngine_GameObject = default(GameObject);
      private GameObject local_362_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_363_UnityEngine_GameObject = default(GameObject);
      private GameObject local_363_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_365_UnityEngine_GameObject = default(GameObject);
      private GameObject local_365_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_366_UnityEngine_GameObject = default(GameObject);
      private GameObject local_366_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_369_UnityEngine_GameObject = default(GameObject);
      private GameObject local_369_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_371_UnityEngine_GameObject = default(GameObject);
      private GameObject local_371_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_372_UnityEngine_GameObject = default(GameObject);
      private GameObject local_372_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_377_UnityEngine_GameObject = default(GameObject);
      private GameObject local_377_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_379_UnityEngine_GameObject = default(GameObject);
      private GameObject local_379_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_381_UnityEngine_GameObject = default(GameObject);
      private GameObject local_381_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// Public flag that starts false. As with the other public bools, a saved value overrides
      /// this initializer on load, and any other class can read or write it.
      /// </summary>
      public bool DialGearSpinning = (bool)false;
      private GameObject local_385_UnityEngine_GameObject = default(GameObject);
      private GameObject local_385_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_386_UnityEngine_GameObject = default(GameObject);
      private GameObject local_386_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_387_UnityEngine_GameObject = default(GameObject);
      private GameObject local_387_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_388_UnityEngine_GameObject = default(GameObject);
      private GameObject local_388_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_389_UnityEngine_GameObject = default(GameObject);
      private GameObject local_389_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_390_UnityEngine_GameObject = default(GameObject);
      private GameObject local_390_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_392_UnityEngine_GameObject = default(GameObject);
      private GameObject local_392_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_394_UnityEngine_GameObject = default(GameObject);
      private GameObject local_394_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_395_UnityEngine_GameObject = default(GameObject);
      private GameObject local_395_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_396_UnityEngine_GameObject = default(GameObject);
      private GameObject local_396_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_397_UnityEngine_GameObject = default(GameObject);
      private GameObject local_397_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_400_UnityEngine_GameObject = default(GameObject);
      private GameObject local_400_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_402_UnityEngine_GameObject = default(GameObject);
      private GameObject local_402_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_403_UnityEngine_GameObject = default(GameObject);
      private GameObject local_403_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_404_UnityEngine_GameObject = default(GameObject);
      private GameObject local_404_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_405_UnityEngine_GameObject = default(GameObject);
      private GameObject local_405_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_406_UnityEngine_GameObject = default(GameObject);
      private GameObject local_406_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_407_UnityEngine_GameObject = default(GameObject);
      private GameObject local_407_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_408_UnityEngine_GameObject = default(GameObject);
      private GameObject local_408_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_409_UnityEngine_GameObject = default(GameObject);
      private GameObject local_409_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_410_UnityEngine_GameObject = default(GameObject);
      private GameObject local_410_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_411_UnityEngine_GameObject = default(GameObject);
      private GameObject local_411_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_412_UnityEngine_GameObject = default(GameObject);
      private GameObject local_412_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_413_UnityEngine_GameObject = default(GameObject);
      private GameObject local_413_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_414_UnityEngine_GameObject = default(GameObject);
      private GameObject local_414_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_415_UnityEngine_GameObject = default(GameObject);
      private GameObject local_415_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_416_UnityEngine_GameObject = default(GameObject);
      private GameObject local_416_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_417_UnityEngine_GameObject = default(GameObject);
      private GameObject local_417_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_418_UnityEngine_GameObject = default(GameObject);
      private GameObject local_418_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_421_UnityEngine_GameObject = default(GameObject);
      private GameObject local_421_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_422_UnityEngine_GameObject = default(GameObject);
      private GameObject local_422_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_427_UnityEngine_GameObject = default(GameObject);
      private GameObject local_427_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_428_UnityEngine_GameObject = default(GameObject);
      private GameObject local_428_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// Got1stCog and GotRubberBand are public progress flags that start false. Like the other
      /// public bools they are written out with the object, so a value set during play can survive
      /// a save and load if the object itself is saved.
      /// </summary>
      public bool Got1stCog = (bool)false;
      public bool GotRubberBand = (bool)false;
      private GameObject local_436_UnityEngine_GameObject = default(GameObject);
      private GameObject local_436_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_438_UnityEngine_GameObject = default(GameObject);
      private GameObject local_438_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_441_UnityEngine_GameObject = default(GameObject);
      private GameObject local_441_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_443_UnityEngine_GameObject = default(GameObject);
      private GameObject local_443_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_445_UnityEngine_GameObject = default(GameObject);
      private GameObject local_445_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_447_UnityEngine_GameObject = default(GameObject);
      private GameObject local_447_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_448_UnityEngine_GameObject = default(GameObject);
      private GameObject local_448_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_452_UnityEngine_GameObject = default(GameObject);
      private GameObject local_452_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_454_UnityEngine_GameObject = default(GameObject);
      private GameObject local_454_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_456_UnityEngine_GameObject = default(GameObject);
      private GameObject local_456_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_458_UnityEngine_GameObject = default(GameObject);
      private GameObject local_458_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_459_UnityEngine_GameObject = default(GameObject);
      private GameObject local_459_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_461_UnityEngine_GameObject = default(GameObject);
      private GameObject local_461_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_463_UnityEngine_GameObject = default(GameObject);
      private GameObject local_463_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// The odd spelling Gots2nDrawerCog1 is the field's real name and must be used exactly as
      /// written. Renaming it would break anything that reads the field by name, and would drop any
      /// serialized value saved under the old name.
      /// </summary>
      public bool Gots2nDrawerCog1 = (bool)false;
      public bool Got2ndDrawerCog2 = (bool)false;
      private GameObject local_474_UnityEngine_GameObject = default(GameObject);
      private GameObject local_474_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_475_UnityEngine_GameObject = default(GameObject);
      private GameObject local_475_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_476_UnityEngine_GameObject = default(GameObject);
      private GameObject local_476_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_480_UnityEngine_GameObject = default(GameObject);
      private GameObject local_480_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_481_UnityEngine_GameObject = default(GameObject);
      private GameObject local_481_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_485_UnityEngine_GameObject = default(GameObject);
      private GameObject local_485_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_489_UnityEngine_GameObject = default(GameObject);
      private GameObject local_489_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_490_UnityEngine_GameObject = default(GameObject);
      private GameObject local_490_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_494_UnityEngine_GameObject = default(GameObject);
      private GameObject local_494_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_495_UnityEngine_GameObject = default(GameObject);
      private GameObject local_495_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_497_UnityEngine_GameObject = default(GameObject);
      private GameObject local_497_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_499_UnityEngine_GameObject = default(GameObject);
      private GameObject local_499_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_505_UnityEngine_GameObject = default(GameObject);
      private GameObject local_505_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_506_UnityEngine_GameObject = default(GameObject);
      private GameObject local_506_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_508_UnityEngine_GameObject = default(GameObject);
      private GameObject local_508_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_511_UnityEngine_GameObject = default(GameObject);
      private GameObject local_511_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_513_UnityEngine_GameObject = default(GameObject);
      private GameObject local_513_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_514_UnityEngine_GameObject = default(GameObject);
      private GameObject local_514_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_517_UnityEngine_GameObject = default(GameObject);
      private GameObject local_517_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// The jump from 517 to 542 covers most of the save, checkpoint, delay and face-lock nodes
      /// numbered 518 to 541 that are declared further down.
      /// </summary>
      private GameObject local_542_UnityEngine_GameObject = default(GameObject);
      private GameObject local_542_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_544_UnityEngine_GameObject = default(GameObject);
      private GameObject local_544_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// Public flag that starts false, serialized and exposed in the same way as the other
      /// progress bools.
      /// </summary>
      public bool HasPlacedRemovableCog = (bool)false;
      private GameObject local_550_UnityEngine_GameObject = default(GameObject);
      private GameObject local_550_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_551_UnityEngine_GameObject = default(GameObject);
      private GameObject local_551_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_552_UnityEngine_GameObject = default(GameObject);
      private GameObject local_552_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_553_UnityEngine_GameObject = default(GameObject);
      private GameObject local_553_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_554_UnityEngine_GameObject = default(GameObject);
      private GameObject local_554_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_559_UnityEngine_GameObject = default(GameObject);
      private GameObject local_559_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// The only Camera-typed local, and unlike the GameObject locals it has no _previous twin. It
      /// starts null. The cinematicCam field of the AnimateToFace plug further down carries suffix
      /// 560, not 561, so the two are separate fields and setting one does not set the other.
      /// </summary>
      private UnityEngine.Camera local_561_UnityEngine_Camera = default(UnityEngine.Camera);
      private GameObject local_563_UnityEngine_GameObject = default(GameObject);
      private GameObject local_563_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_564_UnityEngine_GameObject = default(GameObject);
      private GameObject local_564_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_567_UnityEngine_GameObject = default(GameObject);
      private GameObject local_567_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_570_UnityEngine_GameObject = default(GameObject);
      private GameObject local_570_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_571_UnityEngine_GameObject = default(GameObject);
      private GameObject local_571_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_574_UnityEngine_GameObject = default(GameObject);
      private GameObject local_574_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_577_UnityEngine_GameObject = default(GameObject);
      private GameObject local_577_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_578_UnityEngine_GameObject = default(GameObject);
      private GameObject local_578_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_583_UnityEngine_GameObject = default(GameObject);
      private GameObject local_583_UnityEngine_GameObject_previous = default(GameObject);
      private GameObject local_585_UnityEngine_GameObject = default(GameObject);
      private GameObject local_585_UnityEngine_GameObject_previous = default(GameObject);
      /// <summary>
      /// A uScriptCon_CompareBool node keeps its instance, its Bool input and its True and False
      /// outputs as separate fields that share one suffix. Both outputs start false, so neither
      /// reads as set until something assigns it. Nodes 287, 289, 376, 433, 434, 468, 471 and 547
      /// have the same shape and defaults.
      /// </summary>
      private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_7 = new uScriptCon_CompareBool();
      private bool logic_uScriptCon_CompareBool_Bool_7 = (bool)false;
      private bool logic_uScriptCon_CompareBool_True_7 = (bool)false;
      private bool logic_uScriptCon_CompareBool_False_7 = (bool)false;
      /// <summary>
      /// Target starts as an empty array rather than null, so enumerating it yields no elements
      /// instead of throwing. SpeedFactor starts at 1. WrapMode.Once is Unity's legacy-animation
      /// mode that stops a clip when it reaches its end. Every PlaySavedAnimationAction node in
      /// this class starts with WrapMode.Once, StopOtherAnimations true and BlockInput false; only
      /// nodes 339 and 393 change SpeedFactor from 1. The Out flag starts true here and on the
      /// other single-output action nodes.
      /// </summary>
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_8 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_8 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_8 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_8 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_8 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_8 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_8 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_8 = true;
      /// <summary>
      /// Same defaults as node 8. The only thing that tells the two apart is the suffix, which also
      /// selects PlaySavedAnimationAction_Finished_10 and the Relay_In_10 and Relay_Finished_10
      /// methods.
      /// </summary>
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_10 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_10 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_10 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_10 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_10 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_10 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_10 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_10 = true;
      /// <summary>
      /// Target holds the bool this node writes and starts false. Relay_True_12 and Relay_False_12
      /// are the node's relays, and the Out flag starts true as on the other action nodes. SetBool
      /// nodes 15, 283, 285, 383, 431, 432, 466, 467 and 548 are declared the same way.
      /// </summary>
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_12 = new uScriptAct_SetBool( );
      private bool logic_uScriptAct_SetBool_Target_12 = (bool)false;
      private bool logic_uScriptAct_SetBool_Out_12 = true;
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_15 = new uScriptAct_SetBool( );
      private bool logic_uScriptAct_SetBool_Target_15 = (bool)false;
      private bool logic_uScriptAct_SetBool_Out_15 = true;
      /// <summary>
      /// Six output flags, one for each relation between A and B, all start false. With A and B
      /// both at their initial 0, the relations that hold are EqualTo, GreaterThanOrEqualTo and
      /// LessThanOrEqualTo, while GreaterThan, LessThan and NotEqualTo do not. For example, with A
      /// = 3 and B = 0, GreaterThan, GreaterThanOrEqualTo and NotEqualTo would hold.
      /// </summary>
      private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_20 = new uScriptCon_CompareInt();
      private int logic_uScriptCon_CompareInt_A_20 = (int)0;
      private int logic_uScriptCon_CompareInt_B_20 = (int)0;
      private bool logic_uScriptCon_CompareInt_GreaterThan_20 = (bool)false;
      private bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_20 = (bool)false;
      private bool logic_uScriptCon_CompareInt_EqualTo_20 = (bool)false;
      private bool logic_uScriptCon_CompareInt_NotEqualTo_20 = (bool)false;
      private bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_20 = (bool)false;
      private bool logic_uScriptCon_CompareInt_LessThan_20 = (bool)false;
      /// <summary>
      /// Same shape and defaults as node 20. Relay_In_20 and Relay_In_21 are the only relays
      /// declared for the two comparisons.
      /// </summary>
      private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_21 = new uScriptCon_CompareInt();
      private int logic_uScriptCon_CompareInt_A_21 = (int)0;
      private int logic_uScriptCon_CompareInt_B_21 = (int)0;
      private bool logic_uScriptCon_CompareInt_GreaterThan_21 = (bool)false;
      private bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_21 = (bool)false;
      private bool logic_uScriptCon_CompareInt_EqualTo_21 = (bool)false;
      private bool logic_uScriptCon_CompareInt_NotEqualTo_21 = (bool)false;
      private bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_21 = (bool)false;
      private bool logic_uScriptCon_CompareInt_LessThan_21 = (bool)false;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_25 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_25 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_25 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_25 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_25 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_25 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_25 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_25 = true;
      /// <summary>
      /// Target starts empty and State starts as PuzzleStates.Solved. State is Solved for most
      /// SetPuzzleStateAction nodes in this class, Unsolved for 57, 82, 169, 196 and 216, and
      /// AnimatedAndSolved for 237 and 263. Check the initializer before reusing a node for a
      /// different transition.
      /// </summary>
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_29 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_29 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_29 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_29 = true;
      /// <summary>
      /// A ToggleVisibility node keeps a Target array and an Out flag here. It also has three
      /// handler methods (OnOut, OffOut, ToggleOut) and six relays with its suffix: TurnOn, TurnOff
      /// and Toggle, plus the three out relays.
      /// </summary>
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_33 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_33 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_33 = true;
      /// <summary>
      /// UnlockFaceAction has only a Target array and an Out flag. It pairs with Relay_In_35, and
      /// node 45 has the same shape. The opposite LockFaceAction nodes are 419 and 541.
      /// </summary>
      private UnlockFaceAction logic_UnlockFaceAction_UnlockFaceAction_35 = new UnlockFaceAction();
      private GameObject[] logic_UnlockFaceAction_Target_35 = new GameObject[] {};
      private bool logic_UnlockFaceAction_Out_35 = true;
      /// <summary>
      /// Duration is 1.5 and DrivenDelay starts true, while Immediate starts false and AfterDelay
      /// true. Every uScriptAct_Delay node here starts with Immediate false and AfterDelay true.
      /// Durations run from 0.25 on node 540 to 5 on nodes 234, 240 and 260. DrivenDelay starts
      /// true on 37, 260, 370, 540, 569 and 586 and false on 234, 240, 261, 262 and 348.
      /// </summary>
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_37 = new uScriptAct_Delay( );
      private float logic_uScriptAct_Delay_Duration_37 = (float)1.5;
      private bool logic_uScriptAct_Delay_Immediate_37 = (bool)false;
      private bool logic_uScriptAct_Delay_AfterDelay_37 = true;
      private bool logic_uScriptAct_Delay_DrivenDelay_37 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_38 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_38 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_38 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_38 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_38 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_38 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_38 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_38 = true;
      private UnlockFaceAction logic_UnlockFaceAction_UnlockFaceAction_45 = new UnlockFaceAction();
      private GameObject[] logic_UnlockFaceAction_Target_45 = new GameObject[] {};
      private bool logic_UnlockFaceAction_Out_45 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_48 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_48 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_48 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_48 = true;
      /// <summary>
      /// One of the SetPuzzleStateAction nodes whose State starts as Unsolved rather than Solved,
      /// so it moves its targets in the other direction from its Solved neighbours.
      /// </summary>
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_57 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_57 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_57 = PuzzleItemBase.PuzzleStates.Unsolved;
      private bool logic_SetPuzzleStateAction_Out_57 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_65 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_65 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_65 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_65 = true;
      /// <summary>
      /// InvObject and CorrectObject start null. The three outputs AllOK, WrongState and
      /// WrongObject start true, the reverse of the CompareBool outputs, so all three read true
      /// until something assigns them. Nodes 88, 101, 120, 143, 185, 206, 270, 299 and 317 share
      /// this shape and these defaults.
      /// </summary>
      private CompareInventoryItemAndState logic_CompareInventoryItemAndState_CompareInventoryItemAndState_72 = new CompareInventoryItemAndState();
      private GameObject logic_CompareInventoryItemAndState_InvObject_72 = default(GameObject);
      private GameObject logic_CompareInventoryItemAndState_CorrectObject_72 = default(GameObject);
      private string logic_CompareInventoryItemAndState_State_72 = "";
      private bool logic_CompareInventoryItemAndState_AllOK_72 = true;
      private bool logic_CompareInventoryItemAndState_WrongState_72 = true;
      private bool logic_CompareInventoryItemAndState_WrongObject_72 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_74 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_74 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_74 = true;
      /// <summary>
      /// RemoveFromInventoryAction keeps only a Target array, which starts empty, and an Out flag,
      /// which starts true. Nodes 89, 105, 117, 136, 182, 202, 269, 316 and 516 are declared the
      /// same way.
      /// </summary>
      private RemoveFromInventoryAction logic_RemoveFromInventoryAction_RemoveFromInventoryAction_77 = new RemoveFromInventoryAction();
      private GameObject[] logic_RemoveFromInventoryAction_Target_77 = new GameObject[] {};
      private bool logic_RemoveFromInventoryAction_Out_77 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_78 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_78 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_78 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_78 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_78 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_78 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_78 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_78 = true;
      /// <summary>
      /// State starts Unsolved, one of five SetPuzzleStateAction nodes with that state.
      /// </summary>
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_82 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_82 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_82 = PuzzleItemBase.PuzzleStates.Unsolved;
      private bool logic_SetPuzzleStateAction_Out_82 = true;
      private CompareInventoryItemAndState logic_CompareInventoryItemAndState_CompareInventoryItemAndState_88 = new CompareInventoryItemAndState();
      private GameObject logic_CompareInventoryItemAndState_InvObject_88 = default(GameObject);
      private GameObject logic_CompareInventoryItemAndState_CorrectObject_88 = default(GameObject);
      private string logic_CompareInventoryItemAndState_State_88 = "";
      private bool logic_CompareInventoryItemAndState_AllOK_88 = true;
      private bool logic_CompareInventoryItemAndState_WrongState_88 = true;
      private bool logic_CompareInventoryItemAndState_WrongObject_88 = true;
      private RemoveFromInventoryAction logic_RemoveFromInventoryAction_RemoveFromInventoryAction_89 = new RemoveFromInventoryAction();
      private GameObject[] logic_RemoveFromInventoryAction_Target_89 = new GameObject[] {};
      private bool logic_RemoveFromInventoryAction_Out_89 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_90 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_90 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_90 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_90 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_92 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_92 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_92 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_92 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_96 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_96 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_96 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_97 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_97 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_97 = true;
      private CompareInventoryItemAndState logic_CompareInventoryItemAndState_CompareInventoryItemAndState_101 = new CompareInventoryItemAndState();
      private GameObject logic_CompareInventoryItemAndState_InvObject_101 = default(GameObject);
      private GameObject logic_CompareInventoryItemAndState_CorrectObject_101 = default(GameObject);
      private string logic_CompareInventoryItemAndState_State_101 = "";
      private bool logic_CompareInventoryItemAndState_AllOK_101 = true;
      private bool logic_CompareInventoryItemAndState_WrongState_101 = true;
      private bool logic_CompareInventoryItemAndState_WrongObject_101 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_102 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_102 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_102 = true;
      private RemoveFromInventoryAction logic_RemoveFromInventoryAction_RemoveFromInventoryAction_105 = new RemoveFromInventoryAction();
      private GameObject[] logic_RemoveFromInventoryAction_Target_105 = new GameObject[] {};
      private bool logic_RemoveFromInventoryAction_Out_105 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_106 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_106 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_106 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_106 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_107 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_107 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_107 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_107 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_109 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_109 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_109 = true;
      private RemoveFromInventoryAction logic_RemoveFromInventoryAction_RemoveFromInventoryAction_117 = new RemoveFromInventoryAction();
      private GameObject[] logic_RemoveFromInventoryAction_Target_117 = new GameObject[] {};
      private bool logic_RemoveFromInventoryAction_Out_117 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_119 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_119 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_119 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_119 = true;
      private CompareInventoryItemAndState logic_CompareInventoryItemAndState_CompareInventoryItemAndState_120 = new CompareInventoryItemAndState();
      private GameObject logic_CompareInventoryItemAndState_InvObject_120 = default(GameObject);
      private GameObject logic_CompareInventoryItemAndState_CorrectObject_120 = default(GameObject);
      private string logic_CompareInventoryItemAndState_State_120 = "";
      private bool logic_CompareInventoryItemAndState_AllOK_120 = true;
      private bool logic_CompareInventoryItemAndState_WrongState_120 = true;
      private bool logic_CompareInventoryItemAndState_WrongObject_120 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_121 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_121 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_121 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_123 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_123 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_123 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_123 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_126 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_126 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_126 = true;
      private RemoveFromInventoryAction logic_RemoveFromInventoryAction_RemoveFromInventoryAction_136 = new RemoveFromInventoryAction();
      private GameObject[] logic_RemoveFromInventoryAction_Target_136 = new GameObject[] {};
      private bool logic_RemoveFromInventoryAction_Out_136 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_137 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_137 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_137 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_137 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_138 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_138 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_138 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_138 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_141 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_141 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_141 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_142 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_142 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_142 = true;
      private CompareInventoryItemAndState logic_CompareInventoryItemAndState_CompareInventoryItemAndState_143 = new CompareInventoryItemAndState();
      private GameObject logic_CompareInventoryItemAndState_InvObject_143 = default(GameObject);
      private GameObject logic_CompareInventoryItemAndState_CorrectObject_143 = default(GameObject);
      private string logic_CompareInventoryItemAndState_State_143 = "";
      private bool logic_CompareInventoryItemAndState_AllOK_143 = true;
      private bool logic_CompareInventoryItemAndState_WrongState_143 = true;
      private bool logic_CompareInventoryItemAndState_WrongObject_143 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_155 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_155 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_155 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_157 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_157 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_157 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_157 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_157 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_157 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_157 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_157 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_159 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_159 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_159 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_159 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_159 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_159 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_159 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_159 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_161 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_161 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_161 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_161 = true;
      /// <summary>
      /// State starts Unsolved, like nodes 57, 82, 196 and 216.
      /// </summary>
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_169 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_169 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_169 = PuzzleItemBase.PuzzleStates.Unsolved;
      private bool logic_SetPuzzleStateAction_Out_169 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_170 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_170 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_170 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_173 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_173 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_173 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_179 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_179 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_179 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_179 = true;
      private RemoveFromInventoryAction logic_RemoveFromInventoryAction_RemoveFromInventoryAction_182 = new RemoveFromInventoryAction();
      private GameObject[] logic_RemoveFromInventoryAction_Target_182 = new GameObject[] {};
      private bool logic_RemoveFromInventoryAction_Out_182 = true;
      private CompareInventoryItemAndState logic_CompareInventoryItemAndState_CompareInventoryItemAndState_185 = new CompareInventoryItemAndState();
      private GameObject logic_CompareInventoryItemAndState_InvObject_185 = default(GameObject);
      private GameObject logic_CompareInventoryItemAndState_CorrectObject_185 = default(GameObject);
      private string logic_CompareInventoryItemAndState_State_185 = "";
      private bool logic_CompareInventoryItemAndState_AllOK_185 = true;
      private bool logic_CompareInventoryItemAndState_WrongState_185 = true;
      private bool logic_CompareInventoryItemAndState_WrongObject_185 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_186 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_186 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_186 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_190 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_190 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_190 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_190 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_190 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_190 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_190 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_190 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_192 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_192 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_192 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_192 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_194 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_194 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_194 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_194 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_196 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_196 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_196 = PuzzleItemBase.PuzzleStates.Unsolved;
      private bool logic_SetPuzzleStateAction_Out_196 = true;
      private RemoveFromInventoryAction logic_RemoveFromInventoryAction_RemoveFromInventoryAction_202 = new RemoveFromInventoryAction();
      private GameObject[] logic_RemoveFromInventoryAction_Target_202 = new GameObject[] {};
      private bool logic_RemoveFromInventoryAction_Out_202 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_203 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_203 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_203 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_203 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_203 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_203 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_203 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_203 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_204 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_204 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_204 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_204 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_205 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_205 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_205 = true;
      private CompareInventoryItemAndState logic_CompareInventoryItemAndState_CompareInventoryItemAndState_206 = new CompareInventoryItemAndState();
      private GameObject logic_CompareInventoryItemAndState_InvObject_206 = default(GameObject);
      private GameObject logic_CompareInventoryItemAndState_CorrectObject_206 = default(GameObject);
      private string logic_CompareInventoryItemAndState_State_206 = "";
      private bool logic_CompareInventoryItemAndState_AllOK_206 = true;
      private bool logic_CompareInventoryItemAndState_WrongState_206 = true;
      private bool logic_CompareInventoryItemAndState_WrongObject_206 = true;
      /// <summary>
      /// Delay starts at 1.5 and Position at MessageBox.BoxPosition.Subtitle. Node 546 repeats
      /// exactly these defaults. ShowMessageBoxAction_OnDismissed_210 and Relay_OnDismissed_210
      /// carry the same suffix, next to Relay_In_210.
      /// </summary>
      private ShowMessageBoxAction logic_ShowMessageBoxAction_ShowMessageBoxAction_210 = new ShowMessageBoxAction();
      private string logic_ShowMessageBoxAction_Text_210 = "";
      private float logic_ShowMessageBoxAction_Delay_210 = (float)1.5;
      private MessageBox.BoxPosition logic_ShowMessageBoxAction_Position_210 = MessageBox.BoxPosition.Subtitle;
      private bool logic_ShowMessageBoxAction_Out_210 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_216 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_216 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_216 = PuzzleItemBase.PuzzleStates.Unsolved;
      private bool logic_SetPuzzleStateAction_Out_216 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_220 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_220 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_220 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_220 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_227 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_227 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_227 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_227 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_227 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_227 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_227 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_227 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_232 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_232 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_232 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_232 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_232 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_232 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_232 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_232 = true;
      /// <summary>
      /// Duration 5, with DrivenDelay starting false. Node 240 is declared with identical values,
      /// so only the suffix and its relays, In_234 and DrivenDelay_234, tell the two apart.
      /// </summary>
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_234 = new uScriptAct_Delay( );
      private float logic_uScriptAct_Delay_Duration_234 = (float)5;
      private bool logic_uScriptAct_Delay_Immediate_234 = (bool)false;
      private bool logic_uScriptAct_Delay_AfterDelay_234 = true;
      private bool logic_uScriptAct_Delay_DrivenDelay_234 = (bool)false;
      /// <summary>
      /// One of only two SetPuzzleStateAction nodes, with 263, whose State starts as
      /// AnimatedAndSolved instead of Solved or Unsolved.
      /// </summary>
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_237 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_237 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_237 = PuzzleItemBase.PuzzleStates.AnimatedAndSolved;
      private bool logic_SetPuzzleStateAction_Out_237 = true;
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_240 = new uScriptAct_Delay( );
      private float logic_uScriptAct_Delay_Duration_240 = (float)5;
      private bool logic_uScriptAct_Delay_Immediate_240 = (bool)false;
      private bool logic_uScriptAct_Delay_AfterDelay_240 = true;
      private bool logic_uScriptAct_Delay_DrivenDelay_240 = (bool)false;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_241 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_241 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_241 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_241 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_241 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_241 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_241 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_241 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_242 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_242 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_242 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_242 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_242 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_242 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_242 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_242 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_246 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_246 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_246 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_246 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_246 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_246 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_246 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_246 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_247 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_247 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_247 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_247 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_247 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_247 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_247 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_247 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_250 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_250 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_250 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_250 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_250 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_250 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_250 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_250 = true;
      /// <summary>
      /// Same Duration of 5 as nodes 234 and 240, but DrivenDelay starts true here instead of
      /// false.
      /// </summary>
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_260 = new uScriptAct_Delay( );
      private float logic_uScriptAct_Delay_Duration_260 = (float)5;
      private bool logic_uScriptAct_Delay_Immediate_260 = (bool)false;
      private bool logic_uScriptAct_Delay_AfterDelay_260 = true;
      private bool logic_uScriptAct_Delay_DrivenDelay_260 = true;
      /// <summary>
      /// Nodes 261 and 262 both have Duration 4 with DrivenDelay starting false. Node 586 also has
      /// Duration 4 but starts DrivenDelay true.
      /// </summary>
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_261 = new uScriptAct_Delay( );
      private float logic_uScriptAct_Delay_Duration_261 = (float)4;
      private bool logic_uScriptAct_Delay_Immediate_261 = (bool)false;
      private bool logic_uScriptAct_Delay_AfterDelay_261 = true;
      private bool logic_uScriptAct_Delay_DrivenDelay_261 = (bool)false;
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_262 = new uScriptAct_Delay( );
      private float logic_uScriptAct_Delay_Duration_262 = (float)4;
      private bool logic_uScriptAct_Delay_Immediate_262 = (bool)false;
      private bool logic_uScriptAct_Delay_AfterDelay_262 = true;
      private bool logic_uScriptAct_Delay_DrivenDelay_262 = (bool)false;
      /// <summary>
      /// The second AnimatedAndSolved node, matching node 237.
      /// </summary>
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_263 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_263 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_263 = PuzzleItemBase.PuzzleStates.AnimatedAndSolved;
      private bool logic_SetPuzzleStateAction_Out_263 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_264 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_264 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_264 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_264 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_264 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_264 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_264 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_264 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_267 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_267 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_267 = true;
      private RemoveFromInventoryAction logic_RemoveFromInventoryAction_RemoveFromInventoryAction_269 = new RemoveFromInventoryAction();
      private GameObject[] logic_RemoveFromInventoryAction_Target_269 = new GameObject[] {};
      private bool logic_RemoveFromInventoryAction_Out_269 = true;
      private CompareInventoryItemAndState logic_CompareInventoryItemAndState_CompareInventoryItemAndState_270 = new CompareInventoryItemAndState();
      private GameObject logic_CompareInventoryItemAndState_InvObject_270 = default(GameObject);
      private GameObject logic_CompareInventoryItemAndState_CorrectObject_270 = default(GameObject);
      private string logic_CompareInventoryItemAndState_State_270 = "";
      private bool logic_CompareInventoryItemAndState_AllOK_270 = true;
      private bool logic_CompareInventoryItemAndState_WrongState_270 = true;
      private bool logic_CompareInventoryItemAndState_WrongObject_270 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_277 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_277 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_277 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_280 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_280 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_280 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_280 = true;
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_283 = new uScriptAct_SetBool( );
      private bool logic_uScriptAct_SetBool_Target_283 = (bool)false;
      private bool logic_uScriptAct_SetBool_Out_283 = true;
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_285 = new uScriptAct_SetBool( );
      private bool logic_uScriptAct_SetBool_Target_285 = (bool)false;
      private bool logic_uScriptAct_SetBool_Out_285 = true;
      private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_287 = new uScriptCon_CompareBool();
      private bool logic_uScriptCon_CompareBool_Bool_287 = (bool)false;
      private bool logic_uScriptCon_CompareBool_True_287 = (bool)false;
      private bool logic_uScriptCon_CompareBool_False_287 = (bool)false;
      private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_289 = new uScriptCon_CompareBool();
      private bool logic_uScriptCon_CompareBool_Bool_289 = (bool)false;
      private bool logic_uScriptCon_CompareBool_True_289 = (bool)false;
      private bool logic_uScriptCon_CompareBool_False_289 = (bool)false;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_291 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_291 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_291 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_291 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_292 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_292 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_292 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_292 = true;
      private CompareInventoryItemAndState logic_CompareInventoryItemAndState_CompareInventoryItemAndState_299 = new CompareInventoryItemAndState();
      private GameObject logic_CompareInventoryItemAndState_InvObject_299 = default(GameObject);
      private GameObject logic_CompareInventoryItemAndState_CorrectObject_299 = default(GameObject);
      private string logic_CompareInventoryItemAndState_State_299 = "";
      private bool logic_CompareInventoryItemAndState_AllOK_299 = true;
      private bool logic_CompareInventoryItemAndState_WrongState_299 = true;
      private bool logic_CompareInventoryItemAndState_WrongObject_299 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_301 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_301 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_301 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_303 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_303 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_303 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_303 = true;
      private RemoveFromInventoryAction logic_RemoveFromInventoryAction_RemoveFromInventoryAction_316 = new RemoveFromInventoryAction();
      private GameObject[] logic_RemoveFromInventoryAction_Target_316 = new GameObject[] {};
      private bool logic_RemoveFromInventoryAction_Out_316 = true;
      private CompareInventoryItemAndState logic_CompareInventoryItemAndState_CompareInventoryItemAndState_317 = new CompareInventoryItemAndState();
      private GameObject logic_CompareInventoryItemAndState_InvObject_317 = default(GameObject);
      private GameObject logic_CompareInventoryItemAndState_CorrectObject_317 = default(GameObject);
      private string logic_CompareInventoryItemAndState_State_317 = "";
      private bool logic_CompareInventoryItemAndState_AllOK_317 = true;
      private bool logic_CompareInventoryItemAndState_WrongState_317 = true;
      private bool logic_CompareInventoryItemAndState_WrongObject_317 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_322 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_322 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_322 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_322 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_327 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_327 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_327 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_327 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_327 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_327 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_327 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_327 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_329 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_329 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_329 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_329 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_334 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_334 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_334 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_336 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_336 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_336 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_338 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_338 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_338 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_338 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_338 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_338 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_338 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_338 = true;
      /// <summary>
      /// SpeedFactor 0.25 is one of the two values in this class that differ from 1. It is four
      /// times smaller than the default, while node 393 uses 0.2, five times smaller.
      /// </summary>
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_339 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_339 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_339 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_339 = (float)0.25;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_339 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_339 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_339 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_339 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_340 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_340 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_340 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_340 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_340 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_340 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_340 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_340 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_344 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_344 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_344 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_344 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_344 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_344 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_344 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_344 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_346 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_346 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_346 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_346 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_346 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_346 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_346 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_346 = true;
      /// <summary>
      /// Duration 2 with DrivenDelay starting false. It sits between Relay_Connection_347 and the
      /// SaveProgressAction run that begins at 349.
      /// </summary>
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_348 = new uScriptAct_Delay( );
      private float logic_uScriptAct_Delay_Duration_348 = (float)2;
      private bool logic_uScriptAct_Delay_Immediate_348 = (bool)false;
      private bool logic_uScriptAct_Delay_AfterDelay_348 = true;
      private bool logic_uScriptAct_Delay_DrivenDelay_348 = (bool)false;
      /// <summary>
      /// SaveProgressAction has only an instance and an Out flag; unlike
      /// SaveProgressAndCheckpointAction it takes no Checkpoint input. Nodes 349 through 359 form
      /// an unbroken run of this type, each reached through its own Relay_In method.
      /// </summary>
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_349 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_349 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_350 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_350 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_351 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_351 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_352 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_352 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_353 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_353 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_354 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_354 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_355 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_355 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_356 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_356 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_357 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_357 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_358 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_358 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_359 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_359 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_367 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_367 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_367 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_367 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_367 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_367 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_367 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_367 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_368 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_368 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_368 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_368 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_368 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_368 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_368 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_368 = true;
      /// <summary>
      /// Duration 2.5 with DrivenDelay starting true, the only delay with a fractional value
      /// between 1 and 4 besides node 37's 1.5.
      /// </summary>
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_370 = new uScriptAct_Delay( );
      private float logic_uScriptAct_Delay_Duration_370 = (float)2.5;
      private bool logic_uScriptAct_Delay_Immediate_370 = (bool)false;
      private bool logic_uScriptAct_Delay_AfterDelay_370 = true;
      private bool logic_uScriptAct_Delay_DrivenDelay_370 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_374 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_374 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_374 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_374 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_374 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_374 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_374 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_374 = true;
      private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_376 = new uScriptCon_CompareBool();
      private bool logic_uScriptCon_CompareBool_Bool_376 = (bool)false;
      private bool logic_uScriptCon_CompareBool_True_376 = (bool)false;
      private bool logic_uScriptCon_CompareBool_False_376 = (bool)false;
      /// <summary>
      /// SetItemUnsolved is a separate type from SetPuzzleStateAction. It has no State field, only
      /// a Target array that starts empty and an Out flag, and it is reached through Relay_In_378.
      /// </summary>
      private SetItemUnsolved logic_SetItemUnsolved_SetItemUnsolved_378 = new SetItemUnsolved();
      private GameObject[] logic_SetItemUnsolved_Target_378 = new GameObject[] {};
      private bool logic_SetItemUnsolved_Out_378 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_380 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_380 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_380 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_380 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_380 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_380 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_380 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_380 = true;
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_383 = new uScriptAct_SetBool( );
      private bool logic_uScriptAct_SetBool_Target_383 = (bool)false;
      private bool logic_uScriptAct_SetBool_Out_383 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_384 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_384 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_384 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_384 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_384 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_384 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_384 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_384 = true;
      /// <summary>
      /// SpeedFactor 0.2, the smallest speed value in the class; 1 divided by 0.2 gives the factor
      /// of five against the default.
      /// </summary>
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_393 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_393 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_393 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_393 = (float)0.2;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_393 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_393 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_393 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_393 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_398 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_398 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_398 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_399 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_399 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_399 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_399 = true;
      private PlaySavedAnimationAction logic_PlaySavedAnimationAction_PlaySavedAnimationAction_401 = new PlaySavedAnimationAction();
      private GameObject[] logic_PlaySavedAnimationAction_Target_401 = new GameObject[] {};
      private string logic_PlaySavedAnimationAction_Animation_401 = "";
      private float logic_PlaySavedAnimationAction_SpeedFactor_401 = (float)1;
      private UnityEngine.WrapMode logic_PlaySavedAnimationAction_AnimWrapMode_401 = UnityEngine.WrapMode.Once;
      private bool logic_PlaySavedAnimationAction_StopOtherAnimations_401 = (bool)true;
      private bool logic_PlaySavedAnimationAction_BlockInput_401 = (bool)false;
      private bool logic_PlaySavedAnimationAction_Out_401 = true;
      /// <summary>
      /// LockFaceAction mirrors UnlockFaceAction's shape, with an empty Target array and an Out
      /// flag. Node 541 is the only other lock node.
      /// </summary>
      private LockFaceAction logic_LockFaceAction_LockFaceAction_419 = new LockFaceAction();
      private GameObject[] logic_LockFaceAction_Target_419 = new GameObject[] {};
      private bool logic_LockFaceAction_Out_419 = true;
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_431 = new uScriptAct_SetBool( );
      private bool logic_uScriptAct_SetBool_Target_431 = (bool)false;
      private bool logic_uScriptAct_SetBool_Out_431 = true;
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_432 = new uScriptAct_SetBool( );
      private bool logic_uScriptAct_SetBool_Target_432 = (bool)false;
      private bool logic_uScriptAct_SetBool_Out_432 = true;
      private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_433 = new uScriptCon_CompareBool();
      private bool logic_uScriptCon_CompareBool_Bool_433 = (bool)false;
      private bool logic_uScriptCon_CompareBool_True_433 = (bool)false;
      private bool logic_uScriptCon_CompareBool_False_433 = (bool)false;
      private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_434 = new uScriptCon_CompareBool();
      private bool logic_uScriptCon_CompareBool_Bool_434 = (bool)false;
      private bool logic_uScriptCon_CompareBool_True_434 = (bool)false;
      private bool logic_uScriptCon_CompareBool_False_434 = (bool)false;
      /// <summary>
      /// Suppress starts false on every AddToInventoryAction node here (440, 442, 444, 446). Each
      /// of these nodes also has an OnDismissed handler, an OnDismissed relay and an In relay with
      /// its suffix.
      /// </summary>
      private AddToInventoryAction logic_AddToInventoryAction_AddToInventoryAction_440 = new AddToInventoryAction();
      private GameObject[] logic_AddToInventoryAction_Target_440 = new GameObject[] {};
      private bool logic_AddToInventoryAction_Suppress_440 = (bool)false;
      private bool logic_AddToInventoryAction_Out_440 = true;
      private AddToInventoryAction logic_AddToInventoryAction_AddToInventoryAction_442 = new AddToInventoryAction();
      private GameObject[] logic_AddToInventoryAction_Target_442 = new GameObject[] {};
      private bool logic_AddToInventoryAction_Suppress_442 = (bool)false;
      private bool logic_AddToInventoryAction_Out_442 = true;
      private AddToInventoryAction logic_AddToInventoryAction_AddToInventoryAction_444 = new AddToInventoryAction();
      private GameObject[] logic_AddToInventoryAction_Target_444 = new GameObject[] {};
      private bool logic_AddToInventoryAction_Suppress_444 = (bool)false;
      private bool logic_AddToInventoryAction_Out_444 = true;
      private AddToInventoryAction logic_AddToInventoryAction_AddToInventoryAction_446 = new AddToInventoryAction();
      private GameObject[] logic_AddToInventoryAction_Target_446 = new GameObject[] {};
      private bool logic_AddToInventoryAction_Suppress_446 = (bool)false;
      private bool logic_AddToInventoryAction_Out_446 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_450 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_450 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_450 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_450 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_453 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_453 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_453 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_453 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_462 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_462 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_462 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_462 = true;
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_466 = new uScriptAct_SetBool( );
      private bool logic_uScriptAct_SetBool_Target_466 = (bool)false;
      private bool logic_uScriptAct_SetBool_Out_466 = true;
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_467 = new uScriptAct_SetBool( );
      private bool logic_uScriptAct_SetBool_Target_467 = (bool)false;
      private bool logic_uScriptAct_SetBool_Out_467 = true;
      private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_468 = new uScriptCon_CompareBool();
      private bool logic_uScriptCon_CompareBool_Bool_468 = (bool)false;
      private bool logic_uScriptCon_CompareBool_True_468 = (bool)false;
      private bool logic_uScriptCon_CompareBool_False_468 = (bool)false;
      private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_471 = new uScriptCon_CompareBool();
      private bool logic_uScriptCon_CompareBool_Bool_471 = (bool)false;
      private bool logic_uScriptCon_CompareBool_True_471 = (bool)false;
      private bool logic_uScriptCon_CompareBool_False_471 = (bool)false;
      /// <summary>
      /// This type names its array Targets, plural, where every other action names it Target, so
      /// code that copies targets between nodes must use the right field name. Available starts
      /// false here and on 488, 493, 503 and 543; only node 500 starts true.
      /// </summary>
      private SetHintAvailableAction logic_SetHintAvailableAction_SetHintAvailableAction_484 = new SetHintAvailableAction();
      private GameObject[] logic_SetHintAvailableAction_Targets_484 = new GameObject[] {};
      private bool logic_SetHintAvailableAction_Available_484 = (bool)false;
      private bool logic_SetHintAvailableAction_Out_484 = true;
      private SetHintAvailableAction logic_SetHintAvailableAction_SetHintAvailableAction_488 = new SetHintAvailableAction();
      private GameObject[] logic_SetHintAvailableAction_Targets_488 = new GameObject[] {};
      private bool logic_SetHintAvailableAction_Available_488 = (bool)false;
      private bool logic_SetHintAvailableAction_Out_488 = true;
      private SetHintAvailableAction logic_SetHintAvailableAction_SetHintAvailableAction_493 = new SetHintAvailableAction();
      private GameObject[] logic_SetHintAvailableAction_Targets_493 = new GameObject[] {};
      private bool logic_SetHintAvailableAction_Available_493 = (bool)false;
      private bool logic_SetHintAvailableAction_Out_493 = true;
      /// <summary>
      /// The only SetHintAvailableAction whose Available flag starts true.
      /// </summary>
      private SetHintAvailableAction logic_SetHintAvailableAction_SetHintAvailableAction_500 = new SetHintAvailableAction();
      private GameObject[] logic_SetHintAvailableAction_Targets_500 = new GameObject[] {};
      private bool logic_SetHintAvailableAction_Available_500 = (bool)true;
      private bool logic_SetHintAvailableAction_Out_500 = true;
      private SetHintAvailableAction logic_SetHintAvailableAction_SetHintAvailableAction_503 = new SetHintAvailableAction();
      private GameObject[] logic_SetHintAvailableAction_Targets_503 = new GameObject[] {};
      private bool logic_SetHintAvailableAction_Available_503 = (bool)false;
      private bool logic_SetHintAvailableAction_Out_503 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_507 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_507 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_507 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_507 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_509 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_509 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_509 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_509 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_510 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_510 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_510 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_510 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_512 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_512 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_512 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_512 = true;
      private SetPuzzleStateAction logic_SetPuzzleStateAction_SetPuzzleStateAction_515 = new SetPuzzleStateAction();
      private GameObject[] logic_SetPuzzleStateAction_Target_515 = new GameObject[] {};
      private PuzzleItemBase.PuzzleStates logic_SetPuzzleStateAction_State_515 = PuzzleItemBase.PuzzleStates.Solved;
      private bool logic_SetPuzzleStateAction_Out_515 = true;
      private RemoveFromInventoryAction logic_RemoveFromInventoryAction_RemoveFromInventoryAction_516 = new RemoveFromInventoryAction();
      private GameObject[] logic_RemoveFromInventoryAction_Target_516 = new GameObject[] {};
      private bool logic_RemoveFromInventoryAction_Out_516 = true;
      /// <summary>
      /// Adds a Checkpoint string input to the save-node shape. Its relay is named
      /// Relay_SaveWithCheckpoint_518 rather than Relay_In_518, and the checkpoint nodes 519 to 539
      /// follow the same naming.
      /// </summary>
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_518 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_518 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_518 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_519 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_519 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_519 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_520 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_520 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_520 = true;
      /// <summary>
      /// Plain SaveProgressAction nodes 521, 522, 523, 525, 529, 531 and 535 are interleaved with
      /// the checkpoint nodes. They keep the In relay name used by 349 to 359.
      /// </summary>
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_521 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_521 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_522 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_522 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_523 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_523 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_524 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_524 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_524 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_525 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_525 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_526 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_526 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_526 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_528 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_528 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_528 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_529 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_529 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_530 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_530 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_530 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_531 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_531 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_532 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_532 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_532 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_533 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_533 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_533 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_534 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_534 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_534 = true;
      private SaveProgressAction logic_SaveProgressAction_SaveProgressAction_535 = new SaveProgressAction();
      private bool logic_SaveProgressAction_Out_535 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_536 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_536 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_536 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_537 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_537 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_537 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_538 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_538 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_538 = true;
      private SaveProgressAndCheckpointAction logic_SaveProgressAndCheckpointAction_SaveProgressAndCheckpointAction_539 = new SaveProgressAndCheckpointAction();
      private string logic_SaveProgressAndCheckpointAction_Checkpoint_539 = "";
      private bool logic_SaveProgressAndCheckpointAction_Out_539 = true;
      /// <summary>
      /// Duration 0.25, the shortest delay in the class, with DrivenDelay starting true.
      /// </summary>
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_540 = new uScriptAct_Delay( );
      private float logic_uScriptAct_Delay_Duration_540 = (float)0.25;
      private bool logic_uScriptAct_Delay_Immediate_540 = (bool)false;
      private bool logic_uScriptAct_Delay_AfterDelay_540 = true;
      private bool logic_uScriptAct_Delay_DrivenDelay_540 = true;
      private LockFaceAction logic_LockFaceAction_LockFaceAction_541 = new LockFaceAction();
      private GameObject[] logic_LockFaceAction_Target_541 = new GameObject[] {};
      private bool logic_LockFaceAction_Out_541 = true;
      /// <summary>
      /// Available starts false, like every hint node except 500.
      /// </summary>
      private SetHintAvailableAction logic_SetHintAvailableAction_SetHintAvailableAction_543 = new SetHintAvailableAction();
      private GameObject[] logic_SetHintAvailableAction_Targets_543 = new GameObject[] {};
      private bool logic_SetHintAvailableAction_Available_543 = (bool)false;
      private bool logic_SetHintAvailableAction_Out_543 = true;
      private ShowMessageBoxAction logic_ShowMessageBoxAction_ShowMessageBoxAction_546 = new ShowMessageBoxAction();
      private string logic_ShowMessageBoxAction_Text_546 = "";
      private float logic_ShowMessageBoxAction_Delay_546 = (float)1.5;
      private MessageBox.BoxPosition logic_ShowMessageBoxAction_Position_546 = MessageBox.BoxPosition.Subtitle;
      private bool logic_ShowMessageBoxAction_Out_546 = true;
      private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_547 = new uScriptCon_CompareBool();
      private bool logic_uScriptCon_CompareBool_Bool_547 = (bool)false;
      private bool logic_uScriptCon_CompareBool_True_547 = (bool)false;
      private bool logic_uScriptCon_CompareBool_False_547 = (bool)false;
      private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_548 = new uScriptAct_SetBool( );
      private bool logic_uScriptAct_SetBool_Target_548 = (bool)false;
      private bool logic_uScriptAct_SetBool_Out_548 = true;
      /// <summary>
      /// time starts at 1 on both fade nodes, 565 and 568. Each fade node has FadeIn and FadeOut
      /// relays plus FadeInFinished and FadeOutFinished handlers and relays with its suffix.
      /// </summary>
      private FadeScreenAction logic_FadeScreenAction_FadeScreenAction_565 = new FadeScreenAction();
      private float logic_FadeScreenAction_time_565 = (float)1;
      private bool logic_FadeScreenAction_Out_565 = true;
      private FadeScreenAction logic_FadeScreenAction_FadeScreenAction_568 = new FadeScreenAction();
      private float logic_FadeScreenAction_time_568 = (float)1;
      private bool logic_FadeScreenAction_Out_568 = true;
      /// <summary>
      /// Duration 1 with DrivenDelay starting true, the same flags as the 0.25 delay at 540 but
      /// four times longer.
      /// </summary>
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_569 = new uScriptAct_Delay( );
      private float logic_uScriptAct_Delay_Duration_569 = (float)1;
      private bool logic_uScriptAct_Delay_Immediate_569 = (bool)false;
      private bool logic_uScriptAct_Delay_AfterDelay_569 = true;
      private bool logic_uScriptAct_Delay_DrivenDelay_569 = true;
      /// <summary>
      /// Source is a UnityEngine.AudioSource that starts null, and the node exposes Play and Stop
      /// relays. Nodes 575, 581 and 582 have the same shape, and none of the four declares handler
      /// methods.
      /// </summary>
      private ControlAudioSource logic_ControlAudioSource_ControlAudioSource_572 = new ControlAudioSource();
      private UnityEngine.AudioSource logic_ControlAudioSource_Source_572 = default(UnityEngine.AudioSource);
      private bool logic_ControlAudioSource_Out_572 = true;
      /// <summary>
      /// Has the Target array and Animation string of the play node but no speed, wrap-mode or
      /// input-blocking settings, and only an In relay rather than In and Finished.
      /// </summary>
      private StopSavedAnimationAction logic_StopSavedAnimationAction_StopSavedAnimationAction_573 = new StopSavedAnimationAction();
      private GameObject[] logic_StopSavedAnimationAction_Target_573 = new GameObject[] {};
      private string logic_StopSavedAnimationAction_Animation_573 = "";
      private bool logic_StopSavedAnimationAction_Out_573 = true;
      private ControlAudioSource logic_ControlAudioSource_ControlAudioSource_575 = new ControlAudioSource();
      private UnityEngine.AudioSource logic_ControlAudioSource_Source_575 = default(UnityEngine.AudioSource);
      private bool logic_ControlAudioSource_Out_575 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_576 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_576 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_576 = true;
      private ToggleVisibility logic_ToggleVisibility_ToggleVisibility_579 = new ToggleVisibility();
      private GameObject[] logic_ToggleVisibility_Target_579 = new GameObject[] {};
      private bool logic_ToggleVisibility_Out_579 = true;
      private ControlAudioSource logic_ControlAudioSource_ControlAudioSource_581 = new ControlAudioSource();
      private UnityEngine.AudioSource logic_ControlAudioSource_Source_581 = default(UnityEngine.AudioSource);
      private bool logic_ControlAudioSource_Out_581 = true;
      private ControlAudioSource logic_ControlAudioSource_ControlAudioSource_582 = new ControlAudioSource();
      private UnityEngine.AudioSource logic_ControlAudioSource_Source_582 = default(UnityEngine.AudioSource);
      private bool logic_ControlAudioSource_Out_582 = true;
      /// <summary>
      /// Duration 4 with DrivenDelay starting true, the last delay node in the class.
      /// </summary>
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_586 = new uScriptAct_Delay( );
      private float logic_uScriptAct_Delay_Duration_586 = (float)4;
      private bool logic_uScriptAct_Delay_Immediate_586 = (bool)false;
      private bool logic_uScriptAct_Delay_AfterDelay_586 = true;
      private bool logic_uScriptAct_Delay_DrivenDelay_586 = true;
      /// <summary>
      /// Int field that shares suffix 3 with Instance_OnStoppedOnNotch_3 and
      /// Relay_OnStoppedOnNotch_3. It starts at 0.
      /// </summary>
      private int event_UnityEngine_GameObject_Notch_3 = (int)0;
      /// <summary>
      /// One GameObject field per item-drop receiver. Suffixes 69, 85, 111, 122, 144, 184, 200,
      /// 272, 297 and 318 each match an ItemDroppedEventList handler and an
      /// ItemDroppedInactiveEventList handler. All ten fields start null.
      /// </summary>
      private GameObject event_UnityEngine_GameObject_Item_69 = default(GameObject);
      private GameObject event_UnityEngine_GameObject_Item_85 = default(GameObject);
      private GameObject event_UnityEngine_GameObject_Item_111 = default(GameObject);
      private GameObject event_UnityEngine_GameObject_Item_122 = default(GameObject);
      private GameObject event_UnityEngine_GameObject_Item_144 = default(GameObject);
      private GameObject event_UnityEngine_GameObject_Item_184 = default(GameObject);
      private GameObject event_UnityEngine_GameObject_Item_200 = default(GameObject);
      private GameObject event_UnityEngine_GameObject_Item_272 = default(GameObject);
      private GameObject event_UnityEngine_GameObject_Item_297 = default(GameObject);
      private GameObject event_UnityEngine_GameObject_Item_318 = default(GameObject);
      /// <summary>
      /// The method_..._enable_N bools all start false and share their suffixes with the
      /// SetCogEnabled relays 2, 16, 17, 18, 19, 75, 254, 255, 256 and 306.
      /// </summary>
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enable_2 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enable_16 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enable_17 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enable_18 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enable_19 = (bool)false;
      /// <summary>
      /// DrivenCog fields 40, 43 and 80 start null and match Relay_AlignToCog_40, 43 and 80.
      /// </summary>
      private DrivenCog method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_cog_40 = default(DrivenCog);
      private DrivenCog method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_cog_43 = default(DrivenCog);
      /// <summary>
      /// Matches Relay_SetDrawerMoveable_59 and starts false.
      /// </summary>
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_moveable_59 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enable_75 = (bool)false;
      private DrivenCog method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_cog_80 = default(DrivenCog);
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enable_254 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enable_255 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enable_256 = (bool)false;
      /// <summary>
      /// faceObject_258 and Return_258 match Relay_FocusOnFace_258. faceObject starts null and
      /// Return starts false.
      /// </summary>
      private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_258 = default(GameObject);
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_258 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enable_306 = (bool)false;
      /// <summary>
      /// The active_N bools match the SetHintActive relays 423, 424, 435, 439, 470, 478, 482 and
      /// 483. Only 424 starts true; all the others start false.
      /// </summary>
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_active_423 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_active_424 = (bool)true;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_active_435 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_active_439 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_active_470 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_active_478 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_active_482 = (bool)false;
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_active_483 = (bool)false;
      /// <summary>
      /// The 560 group belongs to Relay_AnimateToFace_560. animName is the one string field in the
      /// class that starts as null rather than as an empty string, so any reader must check it for
      /// null. faceObject, cinematicCam and Instance also start null.
      /// </summary>
      private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_560 = default(GameObject);
      private UnityEngine.Camera method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_cinematicCam_560 = default(UnityEngine.Camera);
      private string method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_animName_560 = null;
      private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_560 = default(GameObject);
      /// <summary>
      /// Matches Relay_FocusOnFace_562. The faceObject/Return pair repeats the shape of group 258,
      /// without an Instance field.
      /// </summary>
      private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_562 = default(GameObject);
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_562 = (bool)false;
      /// <summary>
      /// Matches Relay_FocusOnFaceInstant_566. It adds an Instance field to the faceObject/Return
      /// pair, like group 584.
      /// </summary>
      private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_566 = default(GameObject);
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_566 = (bool)false;
      private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_566 = default(GameObject);
      /// <summary>
      /// Matches Relay_ViewInventoryItem_580. The item field is an InventoryItem rather than a
      /// GameObject, and both fields start null.
      /// </summary>
      private InventoryItem method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_item_580 = default(InventoryItem);
      private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_580 = default(GameObject);
      /// <summary>
      /// Matches Relay_FocusOnFace_584, the third FocusOnFace group after 258 and 562.
      /// </summary>
      private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_faceObject_584 = default(GameObject);
      private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_584 = (bool)false;
      private GameObject method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Instance_584 = default(GameObject);
      
      /// <summary>
      /// C# runs every field initializer above before this constructor's body. By the time
      /// construction returns, each node field holds the value written beside it, for example
      /// Duration 1.5 on delay node 37 and State Unsolved on node 57.
      /// </summary>
      public OuterShell_Cogs()
      {
      }
      
      /// <summary>
      /// The only event the class declares, typed uScriptEventHandler and labelled "ClockSolved" by
      /// its attribute. In C#, invoking an event field that has no subscribers dereferences null
      /// and throws, so any raise has to check for subscribers first.
      /// </summary>
      [FriendlyNameAttribute("ClockSolved")]
      public event uScriptEventHandler ClockSolved;
      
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
      /// Overrides the uScriptLogic member, so a call made through a uScriptLogic reference
      /// dispatches here. The GameObject g is its only input.
      /// </summary>
      public override void SetParent(GameObject g)
      {
      }
      
      /// <summary>
      /// Awake, Start, Update and OnDestroy carry Unity's component lifecycle message names. Unity
      /// looks these up by exact name rather than through an interface, so renaming one would stop
      /// the engine from calling it without causing any compile error.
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
      /// Has the (object, System.EventArgs) shape of System.EventHandler, so it can be attached to
      /// any event of that delegate type. Limit handlers come in Top/Bottom pairs for suffixes 0,
      /// 235, 236 and 253, each with matching Relay methods.
      /// </summary>
      private void Instance_OnHitTopLimit_0(object o, System.EventArgs e)
      {
      }
      
      private void Instance_OnHitBottomLimit_0(object o, System.EventArgs e)
      {
      }
      
      /// <summary>
      /// The notch handler receives PuzzleItemNotchedSlider.StoppedOnNotchEventArgs and shares suffix 3
      /// with the Notch event field.
      /// </summary>
      private void Instance_OnStoppedOnNotch_3(object o, PuzzleItemNotchedSlider.StoppedOnNotchEventArgs e)
      {
      }
      
      /// <summary>
      /// SolvedEvent handlers exist for suffixes 51, 64, 94, 104, 118, 140, 164, 311, 325, 364,
      /// 373, 425, 426, 449, 451, 457, 460, 464, 473, 477, 487, 492, 498 and 504. Each has a
      /// Relay_SolvedEvent method with the same number. None of these suffixes has a logic_ action
      /// field.
      /// </summary>
      private void Instance_SolvedEvent_51(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_64(object o, System.EventArgs e)
      {
      }
      
      /// <summary>
      /// Takes InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs rather than plain EventArgs, so
      /// it can only be attached to events of the matching delegate type. Its Inactive twin below
      /// has the same signature, and event_UnityEngine_GameObject_Item_69 is the GameObject field
      /// with this suffix.
      /// </summary>
      private void Instance_ItemDroppedEventList_69(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedInactiveEventList_69(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      /// <summary>
      /// Second item-drop pair, tied to event_UnityEngine_GameObject_Item_85 and to
      /// Relay_ItemDroppedEventList_85 and its Inactive relay.
      /// </summary>
      private void Instance_ItemDroppedEventList_85(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedInactiveEventList_85(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_94(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_104(object o, System.EventArgs e)
      {
      }
      
      private void Instance_ItemDroppedEventList_111(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedInactiveEventList_111(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_118(object o, System.EventArgs e)
      {
      }
      
      private void Instance_ItemDroppedEventList_122(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedInactiveEventList_122(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_140(object o, System.EventArgs e)
      {
      }
      
      private void Instance_ItemDroppedEventList_144(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedInactiveEventList_144(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_164(object o, System.EventArgs e)
      {
      }
      
      private void Instance_ItemDroppedEventList_184(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedInactiveEventList_184(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedEventList_200(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedInactiveEventList_200(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      /// <summary>
      /// Limit pair 235. Suffixes 235 and 236 are consecutive and sit beside delay 234 and
      /// puzzle-state node 237, but each of them is a handler pair with no action field of its own.
      /// </summary>
      private void Instance_OnHitTopLimit_235(object o, System.EventArgs e)
      {
      }
      
      private void Instance_OnHitBottomLimit_235(object o, System.EventArgs e)
      {
      }
      
      private void Instance_OnHitTopLimit_236(object o, System.EventArgs e)
      {
      }
      
      private void Instance_OnHitBottomLimit_236(object o, System.EventArgs e)
      {
      }
      
      private void Instance_OnHitTopLimit_253(object o, System.EventArgs e)
      {
      }
      
      private void Instance_OnHitBottomLimit_253(object o, System.EventArgs e)
      {
      }
      
      private void Instance_ItemDroppedEventList_272(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedInactiveEventList_272(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedEventList_297(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedInactiveEventList_297(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      /// <summary>
      /// CogPlaced and CogRemoved handlers pair up for suffixes 309, 310, 549, 555, 556, 557 and
      /// 558, each with matching relays. Every placement handler has a removal handler with the
      /// same number.
      /// </summary>
      private void Instance_CogPlaced_309(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogRemoved_309(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogPlaced_310(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogRemoved_310(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_311(object o, System.EventArgs e)
      {
      }
      
      private void Instance_ItemDroppedEventList_318(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_ItemDroppedInactiveEventList_318(object o, InventoryDroppedOnReceiverEvent.ItemDroppedEventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_325(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_364(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_373(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_425(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_426(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_449(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_451(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_457(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_460(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_464(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_473(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_477(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_487(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_492(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_498(object o, System.EventArgs e)
      {
      }
      
      private void Instance_SolvedEvent_504(object o, System.EventArgs e)
      {
      }
      
      /// <summary>
      /// Cog pair 549 is separate from the 555 to 558 run. Its suffix falls between the SetBool at
      /// 548 and the local_550 GameObject.
      /// </summary>
      private void Instance_CogPlaced_549(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogRemoved_549(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogPlaced_555(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogRemoved_555(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogPlaced_556(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogRemoved_556(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogPlaced_557(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogRemoved_557(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogPlaced_558(object o, System.EventArgs e)
      {
      }
      
      private void Instance_CogRemoved_558(object o, System.EventArgs e)
      {
      }
      
      /// <summary>
      /// Every PlaySavedAnimationAction node in this class has a Finished handler with its suffix.
      /// This one links to logic_PlaySavedAnimationAction_PlaySavedAnimationAction_8 and to
      /// Relay_Finished_8 and Relay_In_8.
      /// </summary>
      private void PlaySavedAnimationAction_Finished_8(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_10(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_25(object o, System.EventArgs e)
      {
      }
      
      /// <summary>
      /// Each ToggleVisibility node has three handlers, OnOut, OffOut and ToggleOut. The nodes are
      /// 33, 74, 96, 97, 102, 109, 121, 126, 141, 142, 155, 170, 173, 186, 205, 267, 277, 301, 334,
      /// 336, 398, 576 and 579.
      /// </summary>
      private void ToggleVisibility_OnOut_33(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_33(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_33(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_38(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_74(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_74(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_74(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_78(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_96(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_96(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_96(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_97(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_97(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_97(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_102(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_102(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_102(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_109(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_109(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_109(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_121(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_121(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_121(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_126(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_126(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_126(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_141(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_141(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_141(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_142(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_142(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_142(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_155(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_155(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_155(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_157(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_159(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_170(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_170(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_170(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_173(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_173(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_173(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_186(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_186(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_186(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_190(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_203(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_205(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_205(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_205(object o, System.EventArgs e)
      {
      }
      
      /// <summary>
      /// The first of two message-box dismissal handlers, with 546. It shares its suffix with the
      /// 1.5 Delay and Subtitle Position fields of node 210.
      /// </summary>
      private void ShowMessageBoxAction_OnDismissed_210(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_227(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_232(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_241(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_242(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_246(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_247(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_250(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_264(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_267(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_267(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_267(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_277(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_277(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_277(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_301(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_301(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_301(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_327(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_334(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_334(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_334(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_336(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_336(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_336(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_338(object o, System.EventArgs e)
      {
      }
      
      /// <summary>
      /// Finished handler for node 339, whose SpeedFactor starts at 0.25 rather than 1.
      /// </summary>
      private void PlaySavedAnimationAction_Finished_339(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_340(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_344(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_346(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_367(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_368(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_374(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_380(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_384(object o, System.EventArgs e)
      {
      }
      
      /// <summary>
      /// Finished handler for node 393, the animation node whose SpeedFactor starts at 0.2.
      /// </summary>
      private void PlaySavedAnimationAction_Finished_393(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_398(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_398(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_398(object o, System.EventArgs e)
      {
      }
      
      private void PlaySavedAnimationAction_Finished_401(object o, System.EventArgs e)
      {
      }
      
      /// <summary>
      /// The dismissal handlers 440, 442, 444 and 446 belong to the AddToInventoryAction nodes,
      /// each of which starts with Suppress false.
      /// </summary>
      private void AddToInventoryAction_OnDismissed_440(object o, System.EventArgs e)
      {
      }
      
      private void AddToInventoryAction_OnDismissed_442(object o, System.EventArgs e)
      {
      }
      
      private void AddToInventoryAction_OnDismissed_444(object o, System.EventArgs e)
      {
      }
      
      private void AddToInventoryAction_OnDismissed_446(object o, System.EventArgs e)
      {
      }
      
      private void ShowMessageBoxAction_OnDismissed_546(object o, System.EventArgs e)
      {
      }
      
      /// <summary>
      /// Fade nodes 565 and 568 each have a FadeInFinished and a FadeOutFinished handler. Both
      /// nodes start with time 1.
      /// </summary>
      private void FadeScreenAction_FadeInFinished_565(object o, System.EventArgs e)
      {
      }
      
      private void FadeScreenAction_FadeOutFinished_565(object o, System.EventArgs e)
      {
      }
      
      private void FadeScreenAction_FadeInFinished_568(object o, System.EventArgs e)
      {
      }
      
      private void FadeScreenAction_FadeOutFinished_568(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_576(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_576(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_576(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OnOut_579(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_OffOut_579(object o, System.EventArgs e)
      {
      }
      
      private void ToggleVisibility_ToggleOut_579(object o, System.EventArgs e)
      {
      }
      
      /// <summary>
      /// Public and shown in the graph as "Close". Begin below is its counterpart. Apart from the
      /// constructor, SetParent and the four lifecycle methods, these two are the class's only
      /// public methods.
      /// </summary>
      [FriendlyNameAttribute("Close", "")]
      public void Close()
      {
      }
      
      /// <summary>
      /// Public and shown in the graph as "Begin". Like Close, it takes no arguments, so a caller
      /// passes nothing and any input it uses has to come from fields.
      /// </summary>
      [FriendlyNameAttribute("Begin", "")]
      public void Begin()
      {
      }
      
      /// <summary>
      /// Relay methods take no parameters and return nothing, so any input a relay uses has to come
      /// from fields, such as the suffix-matched ones above. Data that arrives as event arguments
      /// in an Instance_ handler has to be stored in a field before a relay can use it.
      /// </summary>
      private void Relay_OnHitTopLimit_0()
      {
      }
      
      private void Relay_OnHitBottomLimit_0()
      {
      }
      
      /// <summary>
      /// Shares suffix 2 with method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_enable_2, which
      /// starts false.
      /// </summary>
      private void Relay_SetCogEnabled_2()
      {
      }
      
      /// <summary>
      /// Pairs with the int field event_UnityEngine_GameObject_Notch_3 and with the
      /// Instance_OnStoppedOnNotch_3 handler.
      /// </summary>
      private void Relay_OnStoppedOnNotch_3()
      {
      }
      
      /// <summary>
      /// The only relay for CompareBool node 7; its outputs, True_7 and False_7, are fields rather
      /// than relay methods.
      /// </summary>
      private void Relay_In_7()
      {
      }
      
      private void Relay_Finished_8()
      {
      }
      
      private void Relay_In_8()
      {
      }
      
      private void Relay_Finished_10()
      {
      }
      
      private void Relay_In_10()
      {
      }
      
      /// <summary>
      /// SetBool 12 has True and False relays instead of an In relay. Target_12 starts false.
      /// </summary>
      private void Relay_True_12()
      {
      }
      
      private void Relay_False_12()
      {
      }
      
      private void Relay_True_15()
      {
      }
      
      private void Relay_False_15()
      {
      }
      
      /// <summary>
      /// Relays 16 to 19 form a run of four SetCogEnabled plugs, each with its own enable bool that
      /// starts false.
      /// </summary>
      private void Relay_SetCogEnabled_16()
      {
      }
      
      private void Relay_SetCogEnabled_17()
      {
      }
      
      private void Relay_SetCogEnabled_18()
      {
      }
      
      private void Relay_SetCogEnabled_19()
      {
      }
      
      private void Relay_In_20()
      {
      }
      
      private void Relay_In_21()
      {
      }
      
      /// <summary>
      /// One of three Connection relays, with 347 and 420. No field in the class carries any of
      /// these three suffixes.
      /// </summary>
      private void Relay_Connection_24()
      {
      }
      
      private void Relay_Finished_25()
      {
      }
      
      private void Relay_In_25()
      {
      }
      
      private void Relay_In_29()
      {
      }
      
      /// <summary>
      /// Six relays per ToggleVisibility node: the three out relays first, then TurnOn, TurnOff and
      /// Toggle.
      /// </summary>
      private void Relay_OnOut_33()
      {
      }
      
      private void Relay_OffOut_33()
      {
      }
      
      private void Relay_ToggleOut_33()
      {
      }
      
      private void Relay_TurnOn_33()
      {
      }
      
      private void Relay_TurnOff_33()
      {
      }
      
      private void Relay_Toggle_33()
      {
      }
      
      private void Relay_In_35()
      {
      }
      
      /// <summary>
      /// Every delay node has an In relay and a DrivenDelay relay. Node 37's Duration is 1.5 and
      /// its DrivenDelay field starts true.
      /// </summary>
      private void Relay_In_37()
      {
      }
      
      private void Relay_DrivenDelay_37()
      {
      }
      
      private void Relay_Finished_38()
      {
      }
      
      private void Relay_In_38()
      {
      }
      
      /// <summary>
      /// Matches the DrivenCog field cog_40, which starts null. Relays 43 and 80 repeat the
      /// pattern.
      /// </summary>
      private void Relay_AlignToCog_40()
      {
      }
      
      private void Relay_AlignToCog_43()
      {
      }
      
      private void Relay_In_45()
      {
      }
      
      private void Relay_In_48()
      {
      }
      
      private void Relay_SolvedEvent_51()
      {
      }
      
      private void Relay_In_57()
      {
      }
      
      /// <summary>
      /// The only SetDrawerMoveable relay; it pairs with moveable_59.
      /// </summary>
      private void Relay_SetDrawerMoveable_59()
      {
      }
      
      private void Relay_SolvedEvent_64()
      {
      }
      
      private void Relay_In_65()
      {
      }
      
      /// <summary>
      /// Active and inactive drop relays for receiver 69, matching the two Instance_ handlers with
      /// the same suffix.
      /// </summary>
      private void Relay_ItemDroppedEventList_69()
      {
      }
      
      private void Relay_ItemDroppedInactiveEventList_69()
      {
      }
      
      /// <summary>
      /// Entry relay for CompareInventoryItemAndState 72, whose AllOK, WrongState and WrongObject
      /// outputs start true.
      /// </summary>
      private void Relay_In_72()
      {
      }
      
      private void Relay_OnOut_74()
      {
      }
      
      private void Relay_OffOut_74()
      {
      }
      
      private void Relay_ToggleOut_74()
      {
      }
      
      private void Relay_TurnOn_74()
      {
      }
      
      private void Relay_TurnOff_74()
      {
      }
      
      private void Relay_Toggle_74()
      {
      }
      
      private void Relay_SetCogEnabled_75()
      {
      }
      
      /// <summary>
      /// Entry relay for RemoveFromInventoryAction 77, whose Target array starts empty.
      /// </summary>
      private void Relay_In_77()
      {
      }
      
      private void Relay_Finished_78()
      {
      }
      
      private void Relay_In_78()
      {
      }
      
      private void Relay_AlignToCog_80()
      {
      }
      
      /// <summary>
      /// Entry relay for SetPuzzleStateAction 82, an Unsolved node.
      /// </summary>
      private void Relay_In_82()
      {
      }
      
      private void Relay_ItemDroppedEventList_85()
      {
      }
      
      private void Relay_ItemDroppedInactiveEventList_85()
      {
      }
      
      private void Relay_In_88()
      {
      }
      
      private void Relay_In_89()
      {
      }
      
      private void Relay_In_90()
      {
      }
      
      private void Relay_In_92()
      {
      }
      
      private void Relay_SolvedEvent_94()
      {
      }
      
      private void Relay_OnOut_96()
      {
      }
      
      private void Relay_OffOut_96()
      {
      }
      
      private void Relay_ToggleOut_96()
      {
      }
      
      private void Relay_TurnOn_96()
      {
      }
      
      private void Relay_TurnOff_96()
      {
      }
      
      private void Relay_Toggle_96()
      {
      }
      
      private void Relay_OnOut_97()
      {
      }
      
      private void Relay_OffOut_97()
      {
      }
      
      private void Relay_ToggleOut_97()
      {
      }
      
      private void Relay_TurnOn_97()
      {
      }
      
      private void Relay_TurnOff_97()
      {
      }
      
      private void Relay_Toggle_97()
      {
      }
      
      private void Relay_In_101()
      {
      }
      
      private void Relay_OnOut_102()
      {
      }
      
      private void Relay_OffOut_102()
      {
      }
      
      private void Relay_ToggleOut_102()
      {
      }
      
      private void Relay_TurnOn_102()
      {
      }
      
      private void Relay_TurnOff_102()
      {
      }
      
      private void Relay_Toggle_102()
      {
      }
      
      private void Relay_SolvedEvent_104()
      {
      }
      
      private void Relay_In_105()
      {
      }
      
      private void Relay_In_106()
      {
      }
      
      private void Relay_In_107()
      {
      }
      
      private void Relay_OnOut_109()
      {
      }
      
      private void Relay_OffOut_109()
      {
      }
      
      private void Relay_ToggleOut_109()
      {
      }
      
      private void Relay_TurnOn_109()
      {
      }
      
      private void Relay_TurnOff_109()
      {
      }
      
      private void Relay_Toggle_109()
      {
      }
      
      private void Relay_ItemDroppedEventList_111()
      {
      }
      
      private void Relay_ItemDroppedInactiveEventList_111()
      {
      }
      
      private void Relay_In_117()
      {
      }
      
      private void Relay_SolvedEvent_118()
      {
      }
      
      private void Relay_In_119()
      {
      }
      
      private void Relay_In_120()
      {
      }
      
      private void Relay_OnOut_121()
      {
      }
      
      private void Relay_OffOut_121()
      {
      }
      
      private void Relay_ToggleOut_121()
      {
      }
      
      private void Relay_TurnOn_121()
      {
      }
      
      private void Relay_TurnOff_121()
      {
      }
      
      private void Relay_Toggle_121()
      {
      }
      
      private void Relay_ItemDroppedEventList_122()
      {
      }
      
      private void Relay_ItemDroppedInactiveEventList_122()
      {
      }
      
      private void Relay_In_123()
      {
      }
      
      private void Relay_OnOut_126()
      {
      }
      
      private void Relay_OffOut_126()
      {
      }
      
      private void Relay_ToggleOut_126()
      {
      }
      
      private void Relay_TurnOn_126()
      {
      }
      
      private void Relay_TurnOff_126()
      {
      }
      
      private void Relay_Toggle_126()
      {
      }
      
      private void Relay_In_136()
      {
      }
      
      private void Relay_In_137()
      {
      }
      
      private void Relay_In_138()
      {
      }
      
      private void Relay_SolvedEvent_140()
      {
      }
      
      private void Relay_OnOut_141()
      {
      }
      
      private void Relay_OffOut_141()
      {
      }
      
      private void Relay_ToggleOut_141()
      {
      }
      
      private void Relay_TurnOn_141()
      {
      }
      
      private void Relay_TurnOff_141()
      {
      }
      
      private void Relay_Toggle_141()
      {
      }
      
      private void Relay_OnOut_142()
      {
      }
      
      private void Relay_OffOut_142()
      {
      }
      
      private void Relay_ToggleOut_142()
      {
      }
      
      private void Relay_TurnOn_142()
      {
      }
      
      private void Relay_TurnOff_142()
      {
      }
      
      private void Relay_Toggle_142()
      {
      }
      
      private void Relay_In_143()
      {
      }
      
      private void Relay_ItemDroppedEventList_144()
      {
      }
      
      private void Relay_ItemDroppedInactiveEventList_144()
      {
      }
      
      private void Relay_OnOut_155()
      {
      }
      
      private void Relay_OffOut_155()
      {
      }
      
      private void Relay_ToggleOut_155()
      {
      }
      
      private void Relay_TurnOn_155()
      {
      }
      
      private void Relay_TurnOff_155()
      {
      }
      
      private void Relay_Toggle_155()
      {
      }
      
      private void Relay_Finished_157()
      {
      }
      
      private void Relay_In_157()
      {
      }
      
      private void Relay_Finished_159()
      {
      }
      
      private void Relay_In_159()
      {
      }
      
      private void Relay_In_161()
      {
      }
      
      private void Relay_SolvedEvent_164()
      {
      }
      
      private void Relay_In_169()
      {
      }
      
      private void Relay_OnOut_170()
      {
      }
      
      private void Relay_OffOut_170()
      {
      }
      
      private void Relay_ToggleOut_170()
      {
      }
      
      private void Relay_TurnOn_170()
      {
      }
      
      private void Relay_TurnOff_170()
      {
      }
      
      private void Relay_Toggle_170()
      {
      }
      
      private void Relay_OnOut_173()
      {
      }
      
      private void Relay_OffOut_173()
      {
      }
      
      private void Relay_ToggleOut_173()
      {
      }
      
      private void Relay_TurnOn_173()
      {
      }
      
      private void Relay_TurnOff_173()
      {
      }
      
      private void Relay_Toggle_173()
      {
      }
      
      private void Relay_In_179()
      {
      }
      
      private void Relay_In_182()
      {
      }
      
      private void Relay_ItemDroppedEventList_184()
      {
      }
      
      private void Relay_ItemDroppedInactiveEventList_184()
      {
      }
      
      private void Relay_In_185()
      {
      }
      
      private void Relay_OnOut_186()
      {
      }
      
      private void Relay_OffOut_186()
      {
      }
      
      private void Relay_ToggleOut_186()
      {
      }
      
      private void Relay_TurnOn_186()
      {
      }
      
      private void Relay_TurnOff_186()
      {
      }
      
      private void Relay_Toggle_186()
      {
      }
      
      private void Relay_Finished_190()
      {
      }
      
      private void Relay_In_190()
      {
      }
      
      private void Relay_In_192()
      {
      }
      
      private void Relay_In_194()
      {
      }
      
      private void Relay_In_196()
      {
      }
      
      private void Relay_ItemDroppedEventList_200()
      {
      }
      
      private void Relay_ItemDroppedInactiveEventList_200()
      {
      }
      
      private void Relay_In_202()
      {
      }
      
      private void Relay_Finished_203()
      {
      }
      
      private void Relay_In_203()
      {
      }
      
      private void Relay_In_204()
      {
      }
      
      private void Relay_OnOut_205()
      {
      }
      
      private void Relay_OffOut_205()
      {
      }
      
      private void Relay_ToggleOut_205()
      {
      }
      
      private void Relay_TurnOn_205()
      {
      }
      
      private void Relay_TurnOff_205()
      {
      }
      
      private void Relay_Toggle_205()
      {
      }
      
      private void Relay_In_206()
      {
      }
      
      /// <summary>
      /// Relay_OnDismissed_210 and Relay_In_210 are the two relays for message node 210.
      /// </summary>
      private void Relay_OnDismissed_210()
      {
      }
      
      private void Relay_In_210()
      {
      }
      
      private void Relay_In_216()
      {
      }
      
      private void Relay_In_220()
      {
      }
      
      private void Relay_Finished_227()
      {
      }
      
      private void Relay_In_227()
      {
      }
      
      private void Relay_Finished_232()
      {
      }
      
      private void Relay_In_232()
      {
      }
      
      /// <summary>
      /// Entry relay for delay 234, Duration 5 with DrivenDelay starting false.
      /// </summary>
      private void Relay_In_234()
      {
      }
      
      private void Relay_DrivenDelay_234()
      {
      }
      
      /// <summary>
      /// Limit relays for 235 and 236 come in Top/Bottom pairs, matching the Instance_ handlers
      /// with the same suffixes.
      /// </summary>
      private void Relay_OnHitTopLimit_235()
      {
      }
      
      private void Relay_OnHitBottomLimit_235()
      {
      }
      
      private void Relay_OnHitTopLimit_236()
      {
      }
      
      private void Relay_OnHitBottomLimit_236()
      {
      }
      
      private void Relay_In_237()
      {
      }
      
      private void Relay_In_240()
      {
      }
      
      private void Relay_DrivenDelay_240()
      {
      }
      
      private void Relay_Finished_241()
      {
      }
      
      private void Relay_In_241()
      {
      }
      
      private void Relay_Finished_242()
      {
      }
      
      private void Relay_In_242()
      {
      }
      
      private void Relay_Finished_246()
      {
      }
      
      private void Relay_In_246()
      {
      }
      
      private void Relay_Finished_247()
      {
      }
      
      private void Relay_In_247()
      {
      }
      
      private void Relay_Finished_250()
      {
      }
      
      private void Relay_In_250()
      {
      }
      
      private void Relay_OnHitTopLimit_253()
      {
      }
      
      private void Relay_OnHitBottomLimit_253()
      {
      }
      
      /// <summary>
      /// SetCogEnabled relays 254, 255 and 256 form a consecutive run, each paired with its own
      /// enable bool.
      /// </summary>
      private void Relay_SetCogEnabled_254()
      {
      }
      
      private void Relay_SetCogEnabled_255()
      {
      }
      
      private void Relay_SetCogEnabled_256()
      {
      }
      
      /// <summary>
      /// The first FocusOnFace relay, using the faceObject_258 and Return_258 fields.
      /// </summary>
      private void Relay_FocusOnFace_258()
      {
      }
      
      private void Relay_In_260()
      {
      }
      
      private void Relay_DrivenDelay_260()
      {
      }
      
      private void Relay_In_261()
      {
      }
      
      private void Relay_DrivenDelay_261()
      {
      }
      
      private void Relay_In_262()
      {
      }
      
      private void Relay_DrivenDelay_262()
      {
      }
      
      private void Relay_In_263()
      {
      }
      
      private void Relay_Finished_264()
      {
      }
      
      private void Relay_In_264()
      {
      }
      
      private void Relay_OnOut_267()
      {
      }
      
      private void Relay_OffOut_267()
      {
      }
      
      private void Relay_ToggleOut_267()
      {
      }
      
      private void Relay_TurnOn_267()
      {
      }
      
      private void Relay_TurnOff_267()
      {
      }
      
      private void Relay_Toggle_267()
      {
      }
      
      private void Relay_In_269()
      {
      }
      
      private void Relay_In_270()
      {
      }
      
      private void Relay_ItemDroppedEventList_272()
      {
      }
      
      private void Relay_ItemDroppedInactiveEventList_272()
      {
      }
      
      private void Relay_OnOut_277()
      {
      }
      
      private void Relay_OffOut_277()
      {
      }
      
      private void Relay_ToggleOut_277()
      {
      }
      
      private void Relay_TurnOn_277()
      {
      }
      
      private void Relay_TurnOff_277()
      {
      }
      
      private void Relay_Toggle_277()
      {
      }
      
      private void Relay_In_280()
      {
      }
      
      /// <summary>
      /// SetBool 283 and 285 each have True and False relays, and their Target fields start false.
      /// </summary>
      private void Relay_True_283()
      {
      }
      
      private void Relay_False_283()
      {
      }
      
      private void Relay_True_285()
      {
      }
      
      private void Relay_False_285()
      {
      }
      
      private void Relay_In_287()
      {
      }
      
      private void Relay_In_289()
      {
      }
      
      private void Relay_In_291()
      {
      }
      
      private void Relay_In_292()
      {
      }
      
      private void Relay_ItemDroppedEventList_297()
      {
      }
      
      private void Relay_ItemDroppedInactiveEventList_297()
      {
      }
      
      private void Relay_In_299()
      {
      }
      
      private void Relay_OnOut_301()
      {
      }
      
      private void Relay_OffOut_301()
      {
      }
      
      private void Relay_ToggleOut_301()
      {
      }
      
      private void Relay_TurnOn_301()
      {
      }
      
      private void Relay_TurnOff_301()
      {
      }
      
      private void Relay_Toggle_301()
      {
      }
      
      private void Relay_In_303()
      {
      }
      
      private void Relay_SetCogEnabled_306()
      {
      }
      
      /// <summary>
      /// Placement and removal relays for cog pair 309, matching the Instance_CogPlaced_309 and
      /// Instance_CogRemoved_309 handlers.
      /// </summary>
      private void Relay_CogPlaced_309()
      {
      }
      
      private void Relay_CogRemoved_309()
      {
      }
      
      private void Relay_CogPlaced_310()
      {
      }
      
      private void Relay_CogRemoved_310()
      {
      }
      
      private void Relay_SolvedEvent_311()
      {
      }
      
      private void Relay_In_316()
      {
      }
      
      private void Relay_In_317()
      {
      }
      
      private void Relay_ItemDroppedEventList_318()
      {
      }
      
      private void Relay_ItemDroppedInactiveEventList_318()
      {
      }
      
      private void Relay_In_322()
      {
      }
      
      private void Relay_SolvedEvent_325()
      {
      }
      
      private void Relay_Finished_327()
      {
      }
      
      private void Relay_In_327()
      {
      }
      
      private void Relay_In_329()
      {
      }
      
      private void Relay_OnOut_334()
      {
      }
      
      private void Relay_OffOut_334()
      {
      }
      
      private void Relay_ToggleOut_334()
      {
      }
      
      private void Relay_TurnOn_334()
      {
      }
      
      private void Relay_TurnOff_334()
      {
      }
      
      private void Relay_Toggle_334()
      {
      }
      
      private void Relay_OnOut_336()
      {
      }
      
      private void Relay_OffOut_336()
      {
      }
      
      private void Relay_ToggleOut_336()
      {
      }
      
      private void Relay_TurnOn_336()
      {
      }
      
      private void Relay_TurnOff_336()
      {
      }
      
      private void Relay_Toggle_336()
      {
      }
      
      private void Relay_Finished_338()
      {
      }
      
      private void Relay_In_338()
      {
      }
      
      /// <summary>
      /// Finished relay for animation node 339, the one with SpeedFactor 0.25.
      /// </summary>
      private void Relay_Finished_339()
      {
      }
      
      private void Relay_In_339()
      {
      }
      
      private void Relay_Finished_340()
      {
      }
      
      private void Relay_In_340()
      {
      }
      
      private void Relay_Finished_344()
      {
      }
      
      private void Relay_In_344()
      {
      }
      
      private void Relay_Finished_346()
      {
      }
      
      private void Relay_In_346()
      {
      }
      
      /// <summary>
      /// Connection relay 347 sits between animation 346 and delay 348.
      /// </summary>
      private void Relay_Connection_347()
      {
      }
      
      private void Relay_In_348()
      {
      }
      
      private void Relay_DrivenDelay_348()
      {
      }
      
      /// <summary>
      /// Entry relays 349 to 359 each start one SaveProgressAction, whose only field besides the
      /// instance is its Out flag.
      /// </summary>
      private void Relay_In_349()
      {
      }
      
      private void Relay_In_350()
      {
      }
      
      private void Relay_In_351()
      {
      }
      
      private void Relay_In_352()
      {
      }
      
      private void Relay_In_353()
      {
      }
      
      private void Relay_In_354()
      {
      }
      
      private void Relay_In_355()
      {
      }
      
      private void Relay_In_356()
      {
      }
      
      private void Relay_In_357()
      {
      }
      
      private void Relay_In_358()
      {
      }
      
      private void Relay_In_359()
      {
      }
      
      private void Relay_SolvedEvent_364()
      {
      }
      
      private void Relay_Finished_367()
      {
      }
      
      private void Relay_In_367()
      {
      }
      
      private void Relay_Finished_368()
      {
      }
      
      private void Relay_In_368()
      {
      }
      
      private void Relay_In_370()
      {
      }
      
      private void Relay_DrivenDelay_370()
      {
      }
      
      private void Relay_SolvedEvent_373()
      {
      }
      
      private void Relay_Finished_374()
      {
      }
      
      private void Relay_In_374()
      {
      }
      
      private void Relay_In_376()
      {
      }
      
      /// <summary>
      /// Entry relay for SetItemUnsolved 378, the only node of that type.
      /// </summary>
      private void Relay_In_378()
      {
      }
      
      private void Relay_Finished_380()
      {
      }
      
      private void Relay_In_380()
      {
      }
      
      private void Relay_True_383()
      {
      }
      
      private void Relay_False_383()
      {
      }
      
      private void Relay_Finished_384()
      {
      }
      
      private void Relay_In_384()
      {
      }
      
      private void Relay_Finished_393()
      {
      }
      
      private void Relay_In_393()
      {
      }
      
      private void Relay_OnOut_398()
      {
      }
      
      private void Relay_OffOut_398()
      {
      }
      
      private void Relay_ToggleOut_398()
      {
      }
      
      private void Relay_TurnOn_398()
      {
      }
      
      private void Relay_TurnOff_398()
      {
      }
      
      private void Relay_Toggle_398()
      {
      }
      
      private void Relay_In_399()
      {
      }
      
      private void Relay_Finished_401()
      {
      }
      
      private void Relay_In_401()
      {
      }
      
      /// <summary>
      /// Entry relay for LockFaceAction 419; the other lock node is reached through Relay_In_541.
      /// </summary>
      private void Relay_In_419()
      {
      }
      
      /// <summary>
      /// The last of the three Connection relays. Its neighbours are lock node 419 and hint relay
      /// 423.
      /// </summary>
      private void Relay_Connection_420()
      {
      }
      
      /// <summary>
      /// Uses active_423, which starts false; the next relay, SetHintActive_424, uses the one
      /// active flag that starts true.
      /// </summary>
      private void Relay_SetHintActive_423()
      {
      }
      
      private void Relay_SetHintActive_424()
      {
      }
      
      private void Relay_SolvedEvent_425()
      {
      }
      
      private void Relay_SolvedEvent_426()
      {
      }
      
      private void Relay_True_431()
      {
      }
      
      private void Relay_False_431()
      {
      }
      
      private void Relay_True_432()
      {
      }
      
      private void Relay_False_432()
      {
      }
      
      private void Relay_In_433()
      {
      }
      
      private void Relay_In_434()
      {
      }
      
      private void Relay_SetHintActive_435()
      {
      }
      
      private void Relay_SetHintActive_439()
      {
      }
      
      /// <summary>
      /// AddToInventoryAction 440 has an OnDismissed relay and an In relay, as do 442, 444 and 446.
      /// </summary>
      private void Relay_OnDismissed_440()
      {
      }
      
      private void Relay_In_440()
      {
      }
      
      private void Relay_OnDismissed_442()
      {
      }
      
      private void Relay_In_442()
      {
      }
      
      private void Relay_OnDismissed_444()
      {
      }
      
      private void Relay_In_444()
      {
      }
      
      private void Relay_OnDismissed_446()
      {
      }
      
      private void Relay_In_446()
      {
      }
      
      private void Relay_SolvedEvent_449()
      {
      }
      
      private void Relay_In_450()
      {
      }
      
      private void Relay_SolvedEvent_451()
      {
      }
      
      private void Relay_In_453()
      {
      }
      
      private void Relay_SolvedEvent_457()
      {
      }
      
      private void Relay_SolvedEvent_460()
      {
      }
      
      private void Relay_In_462()
      {
      }
      
      private void Relay_SolvedEvent_464()
      {
      }
      
      private void Relay_True_466()
      {
      }
      
      private void Relay_False_466()
      {
      }
      
      private void Relay_True_467()
      {
      }
      
      private void Relay_False_467()
      {
      }
      
      private void Relay_In_468()
      {
      }
      
      private void Relay_SetHintActive_470()
      {
      }
      
      private void Relay_In_471()
      {
      }
      
      private void Relay_SolvedEvent_473()
      {
      }
      
      private void Relay_SolvedEvent_477()
      {
      }
      
      private void Relay_SetHintActive_478()
      {
      }
      
      private void Relay_SetHintActive_482()
      {
      }
      
      private void Relay_SetHintActive_483()
      {
      }
      
      /// <summary>
      /// Entry relay for hint node 484, one of the SetHintAvailableAction nodes whose Available
      /// starts false.
      /// </summary>
      private void Relay_In_484()
      {
      }
      
      private void Relay_SolvedEvent_487()
      {
      }
      
      private void Relay_In_488()
      {
      }
      
      private void Relay_SolvedEvent_492()
      {
      }
      
      private void Relay_In_493()
      {
      }
      
      private void Relay_SolvedEvent_498()
      {
      }
      
      /// <summary>
      /// Entry relay for hint node 500, the only one whose Available starts true.
      /// </summary>
      private void Relay_In_500()
      {
      }
      
      private void Relay_In_503()
      {
      }
      
      private void Relay_SolvedEvent_504()
      {
      }
      
      private void Relay_In_507()
      {
      }
      
      private void Relay_In_509()
      {
      }
      
      private void Relay_In_510()
      {
      }
      
      private void Relay_In_512()
      {
      }
      
      private void Relay_In_515()
      {
      }
      
      private void Relay_In_516()
      {
      }
      
      /// <summary>
      /// Checkpoint saves use a SaveWithCheckpoint relay instead of In, which tells them apart from
      /// the plain SaveProgressAction relays around them.
      /// </summary>
      private void Relay_SaveWithCheckpoint_518()
      {
      }
      
      private void Relay_SaveWithCheckpoint_519()
      {
      }
      
      private void Relay_SaveWithCheckpoint_520()
      {
      }
      
      private void Relay_In_521()
      {
      }
      
      private void Relay_In_522()
      {
      }
      
      private void Relay_In_523()
      {
      }
      
      private void Relay_SaveWithCheckpoint_524()
      {
      }
      
      private void Relay_In_525()
      {
      }
      
      private void Relay_SaveWithCheckpoint_526()
      {
      }
      
      private void Relay_SaveWithCheckpoint_528()
      {
      }
      
      private void Relay_In_529()
      {
      }
      
      private void Relay_SaveWithCheckpoint_530()
      {
      }
      
      private void Relay_In_531()
      {
      }
      
      private void Relay_SaveWithCheckpoint_532()
      {
      }
      
      private void Relay_SaveWithCheckpoint_533()
      {
      }
      
      private void Relay_SaveWithCheckpoint_534()
      {
      }
      
      private void Relay_In_535()
      {
      }
      
      private void Relay_SaveWithCheckpoint_536()
      {
      }
      
      private void Relay_SaveWithCheckpoint_537()
      {
      }
      
      private void Relay_SaveWithCheckpoint_538()
      {
      }
      
      private void Relay_SaveWithCheckpoint_539()
      {
      }
      
      /// <summary>
      /// Entry relay for delay 540, the shortest at 0.25.
      /// </summary>
      private void Relay_In_540()
      {
      }
      
      private void Relay_DrivenDelay_540()
      {
      }
      
      private void Relay_In_541()
      {
      }
      
      private void Relay_In_543()
      {
      }
      
      private void Relay_OnDismissed_546()
      {
      }
      
      private void Relay_In_546()
      {
      }
      
      private void Relay_In_547()
      {
      }
      
      private void Relay_True_548()
      {
      }
      
      private void Relay_False_548()
      {
      }
      
      /// <summary>
      /// Placement and removal relays for cog pair 549; 555 to 558 follow as a consecutive run.
      /// </summary>
      private void Relay_CogPlaced_549()
      {
      }
      
      private void Relay_CogRemoved_549()
      {
      }
      
      private void Relay_CogPlaced_555()
      {
      }
      
      private void Relay_CogRemoved_555()
      {
      }
      
      private void Relay_CogPlaced_556()
      {
      }
      
      private void Relay_CogRemoved_556()
      {
      }
      
      private void Relay_CogPlaced_557()
      {
      }
      
      private void Relay_CogRemoved_557()
      {
      }
      
      private void Relay_CogPlaced_558()
      {
      }
      
      private void Relay_CogRemoved_558()
      {
      }
      
      /// <summary>
      /// Uses the 560 plug fields, among them animName, which starts null rather than empty.
      /// </summary>
      private void Relay_AnimateToFace_560()
      {
      }
      
      private void Relay_FocusOnFace_562()
      {
      }
      
      private void Relay_FadeInFinished_565()
      {
      }
      
      private void Relay_FadeOutFinished_565()
      {
      }
      
      /// <summary>
      /// FadeIn and FadeOut relays for node 565 follow its two Finished relays; node 568 repeats
      /// the same four.
      /// </summary>
      private void Relay_FadeIn_565()
      {
      }
      
      private void Relay_FadeOut_565()
      {
      }
      
      /// <summary>
      /// The instant variant of the focus relays, using faceObject_566, Return_566 and
      /// Instance_566.
      /// </summary>
      private void Relay_FocusOnFaceInstant_566()
      {
      }
      
      private void Relay_FadeInFinished_568()
      {
      }
      
      private void Relay_FadeOutFinished_568()
      {
      }
      
      private void Relay_FadeIn_568()
      {
      }
      
      private void Relay_FadeOut_568()
      {
      }
      
      private void Relay_In_569()
      {
      }
      
      private void Relay_DrivenDelay_569()
      {
      }
      
      /// <summary>
      /// Play and Stop relays for audio node 572, whose Source starts null; nodes 575, 581 and 582
      /// have the same pair.
      /// </summary>
      private void Relay_Play_572()
      {
      }
      
      private void Relay_Stop_572()
      {
      }
      
      /// <summary>
      /// Entry relay for StopSavedAnimationAction 573, which has no Finished counterpart.
      /// </summary>
      private void Relay_In_573()
      {
      }
      
      private void Relay_Play_575()
      {
      }
      
      private void Relay_Stop_575()
      {
      }
      
      private void Relay_OnOut_576()
      {
      }
      
      private void Relay_OffOut_576()
      {
      }
      
      private void Relay_ToggleOut_576()
      {
      }
      
      private void Relay_TurnOn_576()
      {
      }
      
      private void Relay_TurnOff_576()
      {
      }
      
      private void Relay_Toggle_576()
      {
      }
      
      private void Relay_OnOut_579()
      {
      }
      
      private void Relay_OffOut_579()
      {
      }
      
      private void Relay_ToggleOut_579()
      {
      }
      
      private void Relay_TurnOn_579()
      {
      }
      
      private void Relay_TurnOff_579()
      {
      }
      
      private void Relay_Toggle_579()
      {
      }
      
      /// <summary>
      /// Uses the InventoryItem field item_580 and Instance_580, both of which start null.
      /// </summary>
      private void Relay_ViewInventoryItem_580()
      {
      }
      
      private void Relay_Play_581()
      {
      }
      
      private void Relay_Stop_581()
      {
      }
      
      private void Relay_Play_582()
      {
      }
      
      private void Relay_Stop_582()
      {
      }
      
      /// <summary>
      /// The third FocusOnFace relay, using the 584 fields, which include an Instance field that
      /// group 258 lacks.
      /// </summary>
      private void Relay_FocusOnFace_584()
      {
      }
      
      /// <summary>
      /// In and DrivenDelay relays for delay 586, Duration 4 with DrivenDelay starting true, the
      /// last node declared in the class.
      /// </summary>
      private void Relay_In_586()
      {
      }
      
      private void Relay_DrivenDelay_586()
      {
      }
   }
