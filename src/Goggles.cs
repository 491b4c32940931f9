/*
 * Holds the player's goggles: whether they are owned, which lenses are collected, the current lens
 * and whether they are on. Activate and Deactivate, usually reached through GogglesButtonClicked,
 * set the current lens's GogglesFX light ratio, switch depth of field for the Transparent lens,
 * refresh the noise frames and raise the events GogglesVisibility listens to. ForceOn and
 * EndForceOn do the dimming without those events. Update steps an index through the noise frames,
 * and OnRenderImage blits the view through DefaultMat with the current noise and full-screen mask.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(TouchInterface))]
[AddComponentMenu("BoxGame/Goggles")]
public class Goggles : SaveableComponent 
{
	/// <summary>
	/// Lens cycling wraps at this count rather than at Lenses.Count, so the lens button only
	/// reaches the first three entries of Lenses.
	/// </summary>
	private const int MaxLenses = 3;

	public bool 					HasGoggles = false;

	public Texture					FullScreen = null;
	public Texture					FullScreenNorm = null;
	public Shader					DefaultShader = null;

	public AudioClip				ActivateNoise;
	public AudioClip				DeactivateNoise;
	public AudioClip				ChangeLensNoise;

    public string                   GogglesFoundTex;
    public string                   FoundGogglesDescription;
    public float                    AmbientLightRatio = 0.35f;  //ratio of ambient light to brightness of scene

    /// <summary>
    /// Pool of noise frames. Update counts noiseCurrentIndex up to its length, and
    /// TriggerGogglesNoise draws random frames from it.
    /// </summary>
    public Texture[]                NoiseTextures;

    /// <summary>
    /// Frames given to the shader by noiseCurrentIndex, so this list needs at least as many entries
    /// as NoiseTextures. TriggerGogglesNoise rewrites its tail and SetAlternateTexture its last
    /// entry.
    /// </summary>
    public List<Texture>            AlternateTextures = new List<Texture>();
    public bool                     GogglesForcedOn = false;

    private RenderTexture           NoiseCompositeTexture = null;

    private SimpleDofCircle         DofShader = null;
	
	private Material				DefaultMat = null;

	private bool					DistortionEnabled = false;

	public delegate void GogglesNULLNoiseComplete();
	/// <summary>
	/// Called when the goggles off cinematic has ended
	/// </summary>
	public event GogglesNULLNoiseComplete OnGogglesNULLNoiseComplete;

	/// <summary>
	/// Carries the name of the lens the event is about.
	/// </summary>
	public class GoggleEventArgs : EventArgs
	{
		public string Lens;
		public GoggleEventArgs(string lens) { Lens = lens; }
	}
	public delegate void GogglesDelegate(object sender, GoggleEventArgs args);

	public event GogglesDelegate OnActivated;
	public event GogglesDelegate OnDeactivated;
	public event GogglesDelegate OnLensEnabled;
	public event GogglesDelegate OnLensDisabled;

	[Serializable]
	public class LensProperties
	{
		public string				name;
		public Shader				shader;
		public bool					available = false;
		public string				icon;
        public string               bigIcon;
        public string               description;

        private Material            m_mat = null;
        public Material             mat { set { m_mat = value; } }
	};
	public 	List<LensProperties>	Lenses;		
	/// <summary>
	/// One GogglesFX per lens, fetched in Start in component order and indexed by the same lens
	/// index as Lenses.
	/// </summary>
	private GogglesFX[]				PostFX;

	private int 					CurrentLens;
	
	private bool					Active;

	public bool IsActive { get { return Active; } }
	public string CurrentLensName { get { return Lenses[CurrentLens].name; } }

	/// <summary>
	/// Set in Awake. Several methods go through Instance rather than this, so with two Goggles the
	/// last one to wake receives those changes.
	/// </summary>
	public static Goggles			Instance = null;

    /// <summary>
    /// Set by Deactivate so the noise keeps cycling after Active goes false, until it reaches the
    /// end of the frames.
    /// </summary>
    private bool DoNullNoise = false;

    private float noiseIncrementTimer;
    public float noiseChangeSeconds;
    private int noiseCurrentIndex;
  
    /// <summary>
    /// ////SAVING STUFF//////
    /// </summary>
    public class GogglesSaveData : ComponentSaveBase
    {
        public bool         HasGoggles;
        public int          CurrentLens;
        public List<string> CollectedLenses;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new GogglesSaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        GogglesSaveData data = (GogglesSaveData)baseData;

        data.HasGoggles = HasGoggles;
        data.CurrentLens = CurrentLens;
        
        // Only available lenses are saved, and by name.
        data.CollectedLenses = new List<string>();

        for (int i=0; i < Lenses.Count; i++)
        {
            if (Lenses[i].available)
            {
                data.CollectedLenses.Add(Lenses[i].name);
            }
        }
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        GogglesSaveData data = (GogglesSaveData)baseData;
        HasGoggles = data.HasGoggles;
        // Asks for the button to be shown. HideButton still hides it when the loaded HasGoggles is
        // false.
        HideButton(false);
        
        CurrentLens = data.CurrentLens;

        // Every lens is cleared first, so lenses not in the save end up unavailable. Saved names
        // that match no lens are skipped.
        for (int i = 0; i < Lenses.Count; i++)
        {
            Lenses[i].available = false;
        }

        for (int i = 0; i < data.CollectedLenses.Count; i++)
	    {
            for (int j = 0; j < Lenses.Count; j++)
            {
                if (Lenses[j].name == data.CollectedLenses[i])
                {
                    Lenses[j].available = true;
                }
            }
        }
    }

    /// <summary>
    /// unity methods
    /// </summary>
	void Awake()
	{
		Instance = this;
	}

	// Use this for initialization
	void Start ()
	{
        // A first camera with a 4:3 aspect (within 0.01 of 1.333) uses the FullScreenNorm mask
        // instead.
        if (Mathf.Abs(Camera.allCameras[0].aspect - 1.333f) <= 0.01f)
        {
            FullScreen = FullScreenNorm;
        }

        DofShader = GetComponent<SimpleDofCircle>();
        PostFX = GetComponents<GogglesFX>();
        CreateMaterials();

        // Goggles are owned from the start once BackDestructionStage is above zero. Otherwise the
        // button stays hidden until GiveGoggles.
        if (PersistentVars.BackDestructionStage > 0)
        {
            HasGoggles = true;
            HideButton(false);
        }
        else
        {
            HideButton(true);
        }

        PersistentVars.GogglesEnabled = false;

        // Start resets to lens 0 and tries to turn the goggles on. Activate does nothing unless
        // HasGoggles is true.
        CurrentLens = 0;
		Activate();
	}

    void OnDestroy()
    {
        // Copies the lens and the on/off state into PersistentVars as this object goes away.
        PersistentVars.GogglesCurrentLens = CurrentLens;
        PersistentVars.GogglesEnabled = Active;
    }
	
	public void Update()
    {
        // This reads the singleton's Active flag, not this instance's. The switch-off noise runs on
        // after Deactivate until its cycle ends.
        if ((HasGoggles && (Goggles.Instance.Active || DoNullNoise)) && enabled)
	    {

            // With noiseChangeSeconds 0.1 the frame moves roughly ten times a second. After the
            // last frame the index returns to 0, and that is where a pending switch-off noise ends
            // and its one-shot listeners are called and cleared.
            noiseIncrementTimer += Time.deltaTime;
            if (noiseIncrementTimer > noiseChangeSeconds)
            {
                noiseIncrementTimer = 0.0f;
                noiseCurrentIndex ++;

                if (noiseCurrentIndex >= NoiseTextures.Length)
                {
                    noiseCurrentIndex = 0;

                    if (DoNullNoise && OnGogglesNULLNoiseComplete != null)
				    {
					    OnGogglesNULLNoiseComplete();
					    OnGogglesNULLNoiseComplete = null;
				    }

                    DoNullNoise = false;
		        }

            }

        }
    }

    private void CreateMaterials()
    {
        DefaultMat = new Material(DefaultShader);
    }

	public void Activate()
	{
		// PostFX[CurrentLens] is tested as a Unity object, so a missing or destroyed effect for
		// this lens skips activation entirely.
		if (HasGoggles && PostFX[CurrentLens])
		{
		    audio.PlayOneShot(ActivateNoise);
		    NotificationCenter.PostNotification(this, "GogglesActivated");

		    // A ratio of 0 makes that lens's GogglesFX scale its listed lights down to nothing
		    // while the goggles are on.
		    Goggles.Instance.PostFX[Goggles.Instance.CurrentLens].LightRatio = 0.0f;

            // The Transparent lens brings depth of field in over one second. It is also the lens
            // that OnRenderImage passes through unprocessed.
            if (Goggles.Instance.Lenses[CurrentLens].name == "Transparent" && DofShader)
            {
                DofShader.DofFadeInTime = 1.0f;
                DofShader.TryEnable(true);
            }

            // Refreshes fifteen noise frames and primes the timer, so the next Update steps the
            // frame at once.
            TriggerGogglesNoise(15);
		    Active = true;
		    if (OnActivated != null)
		        OnActivated(this, new GoggleEventArgs(Lenses[CurrentLens].name));
		}
	}

	/// <summary>
	/// Turns the goggles on without the HasGoggles check, the notification or OnActivated. It dims
	/// to AmbientLightRatio and blocks depth of field on every camera. While GogglesForcedOn is
	/// set, the goggles button switches them off.
	/// </summary>
	public void ForceOn()
	{
        GogglesForcedOn = true;
		audio.PlayOneShot(ActivateNoise);
        
        Goggles.Instance.PostFX[Goggles.Instance.CurrentLens].LightRatio = AmbientLightRatio;

        foreach (Camera cam in Camera.allCameras)
        {
            SimpleDofCircle camDofShader = cam.GetComponent<SimpleDofCircle>();
            if (camDofShader)
            {
                camDofShader.SetBlock(true);
            }
        }
		Active = true;
	}

    /// <summary>
    /// Undoes ForceOn: lights back to full and every camera's depth of field unblocked. Unlike
    /// Deactivate it plays no sound, no noise and raises no event.
    /// </summary>
    public void EndForceOn()
    {         
        GogglesForcedOn = false;
        Active = false;

        Goggles.Instance.PostFX[Goggles.Instance.CurrentLens].LightRatio = 1.0f;

        foreach (Camera cam in Camera.allCameras)
        {
            SimpleDofCircle camDofShader = cam.GetComponent<SimpleDofCircle>();
            if (camDofShader)
            {
                camDofShader.SetBlock(false);
            }
        }
    }
	
	public void Deactivate()
	{
        // The lens is stored even when the goggles are not owned.
        PersistentVars.GogglesCurrentLens = CurrentLens;
		if (HasGoggles)
		{
			audio.PlayOneShot(DeactivateNoise);
			NotificationCenter.PostNotification(this, "GogglesDeactivated");

            Goggles.Instance.PostFX[Goggles.Instance.CurrentLens].LightRatio = 1.0f;
			

            if (Lenses[CurrentLens].name == "Transparent" && DofShader)
            {
                DofShader.DofFadeInTime = 0.0f;
                DofShader.TryEnable(false);
            }
            
            TriggerGogglesNoise(15);
            // Keeps Update cycling the noise after Active goes false below.
            DoNullNoise = true;

        	Active = false;
        	if (OnDeactivated != null)
        	    OnDeactivated(this, new GoggleEventArgs(Lenses[CurrentLens].name));
        }
	}

    /// <summary>
    /// The button is a SpriteRootRenderer on this object plus its children. Hiding, or not owning
    /// the goggles, destroys the renderer and deactivates the children; showing adds a renderer and
    /// activates them.
    /// </summary>
    public void HideButton(bool Hide)
    {
        if (Hide || !HasGoggles)
        {
            DestroyImmediate(GetComponent<SpriteRootRenderer>());
        }
        else
        {
            gameObject.AddComponent<SpriteRootRenderer>();
        }

        foreach (GameObject childGO in NGUITools.FindChildren(this.gameObject))
        {
            childGO.SetActiveRecursively(HasGoggles && !Hide);
        }
    }
	
	public void GogglesButtonClicked()
	{
		// When no object that is seen only without goggles is enabled, the button can only switch
		// the goggles off.
		if (PersistentVars.VisibleWithoutGoggles == 0)
		{
			Deactivate();
			return;
		}

		if (!Active && !GogglesForcedOn)
		{
			Activate();
		}
		else
		{
			Deactivate();
		}
	}
	/// <summary>
	/// Called when the lens button is clicked - moves the next lens
	/// </summary>
	public void LensButtonClicked()
	{
		if (!Active)
			 return;
		
		// With lenses 0 and 2 available and CurrentLens 0, newLens starts at 1, skips it and lands
		// on 2; from 2 it wraps to 0. The current lens is reached last, so with only one lens
		// available it is chosen again.
		int newLens = ((CurrentLens+1) >= MaxLenses) ? 0 : CurrentLens+1;

		while (!Lenses[newLens].available)
		{
			newLens++;
			if (newLens >= MaxLenses)
			{
				newLens = 0;
			}
		}

		ChangeLens(newLens);
	}
	
	/// <summary>
	/// Listeners see the old lens disabled before the new one is enabled, so GogglesVisibility
	/// first applies the goggles-off rule and then the new lens. The light dimming is carried over
	/// to the new lens's effect.
	/// </summary>
	private void ChangeLens(int newLens)
	{
		if (OnLensDisabled != null)
			OnLensDisabled(this, new GoggleEventArgs(Lenses[CurrentLens].name));
		// The dimming moves from the old lens's FX to the new one's.
		float lightRatio = PostFX[CurrentLens].LightRatio;
		PostFX[CurrentLens].LightRatio = 1.0f;
		PostFX[newLens].LightRatio = lightRatio;
		CurrentLens = newLens;
        PersistentVars.GogglesCurrentLens = CurrentLens;

		audio.PlayOneShot(ChangeLensNoise);

		NotificationCenter.PostNotification(this, "GogglesLensChanged");


		// One fresh noise frame for the switch.
		TriggerGogglesNoise(1);

        if (Lenses[CurrentLens].name == "Transparent" && DofShader)
        {
            DofShader.DofFadeInTime = 1.0f;
            DofShader.TryEnable(true);
        }
        else if (DofShader)
        {
            DofShader.DofFadeInTime = 0.0f;
            DofShader.TryEnable(false);
        }

		if (OnLensEnabled != null)
			OnLensEnabled(this, new GoggleEventArgs(Lenses[CurrentLens].name));
	}

    /// <summary>
    /// Fills the last numNoiseFramesToUse entries of AlternateTextures, except the very last, with
    /// random noise frames. With 15 and a list of 20, i runs from 16 down to 2 and fills indices 4
    /// to 18. The list needs more entries than the count.
    /// </summary>
    public void TriggerGogglesNoise(int numNoiseFramesToUse)
    {
        noiseIncrementTimer = noiseChangeSeconds;

        for (int i = numNoiseFramesToUse + 1; i > 1; i--)
        {
            AlternateTextures[AlternateTextures.Count - i] = NoiseTextures[UnityEngine.Random.Range(0, NoiseTextures.Length)];
        }
    }
	
	/// <summary>
	/// Called every frame by Unity
	/// </summary>
	/// <param name="source">Source.</param>
	/// <param name="dest">Destination.</param>
    public void OnRenderImage(RenderTexture source, RenderTexture dest) 
	{
        // Without goggles, or on any lens but Transparent, the view goes through DefaultMat. With
        // goggles on the Transparent lens it is copied unchanged.
        if (!HasGoggles || Lenses[CurrentLens].name != "Transparent")
        {
            Material lensMaterial = DefaultMat;
            if (lensMaterial)
            {
                // When the goggles are off, distortion is on or there is no mask, one pass goes
                // through the material. Otherwise a first pass goes to a temporary target, and a
                // second pass from it runs with the current noise frame and the full-screen mask
                // set.
                if (!Active || DistortionEnabled || FullScreen == null)
                {
                    Graphics.Blit(source, dest, lensMaterial);
                    return;
                }
                else
                {
                    // The temporary target is released at the end of this frame, so the pool can
                    // hand it out again.
                    RenderTexture destRT = RenderTexture.GetTemporary(source.width, source.height);
                    Graphics.Blit(source, destRT, lensMaterial);

                    if (AlternateTextures.Count > 0)
                    {
                        lensMaterial.SetTexture("_NoiseTex", AlternateTextures[noiseCurrentIndex]);
                    }

                    lensMaterial.SetTexture("_AlphaTex", FullScreen);
                    
                    Graphics.Blit(destRT, dest, lensMaterial);

                    RenderTexture.ReleaseTemporary(destRT);
                    destRT = null;
                    return;
                }
            }
        }
        // return old screen pixels
		Graphics.Blit(source, dest);
    }


	public void SetDistortion(float dist)
	{		
		foreach (GogglesFX fx in PostFX)
		{			
			fx.MaxDistortion = dist;
		}
	}
	public void SetChromaticDistortion(float dist)
	{
        foreach (GogglesFX fx in PostFX)
        {			
			fx.MaxDistortion = dist;
		}
	}
	
	/// <summary>
	/// Shows the found popup with the callback, posts UserFoundGoggles, marks the goggles owned and
	/// shows the button.
	/// </summary>
	public void GiveGoggles(FoundInventoryHud.DismissedDelegate callback)
	{
        FoundInventoryHud.Instance.ShowItem(GogglesFoundTex, callback);
        NotificationCenter.PostNotification(this, "UserFoundGoggles");
		HasGoggles = true;
        HideButton(false);

        AnalyticsTracker.CustomEvent_ItemFound("Goggles", FoundGogglesDescription);
	}
	/// <summary>
	/// Every lens with this name becomes available and shows its own popup. An unknown name does
	/// nothing.
	/// </summary>
	public void GiveLens(string Lens, FoundInventoryHud.DismissedDelegate callback)
	{
		for (int i=0; i<Lenses.Count; i++)
		{
			if (Lenses[i].name == Lens)
			{
				Lenses[i].available = true;

                FoundInventoryHud.Instance.ShowItem(Lenses[i].bigIcon, callback);

                AnalyticsTracker.CustomEvent_ItemFound(Lens + " Goggle Attachements", Lenses[i].description);
            }
		}
	}
    public void RemoveLens(string Lens)
    {
        for (int i = 0; i < Lenses.Count; i++)
        {
            if (Lenses[i].name == Lens)
            {
                Lenses[i].available = false;
            }
        }
    }

    public void SetAlternateTexture(int index)
    {
        Debug.Assert(AlternateTextures.Count > 0, "Goggles.SetAlternateTexture: attempted to set null noise texture");
        Debug.Assert(index < AlternateTextures.Count, "Goggles.SetAlternateTexture: attempted to set out index");

        // Copies the chosen entry into the last slot, the one TriggerGogglesNoise leaves alone.
        AlternateTextures[AlternateTextures.Count - 1] = AlternateTextures[index];
    }
	
	public void DisableDistortion()
	{
        SetDistortion(0.0f);
        SetChromaticDistortion(0.0f);
		DistortionEnabled = false;
	}

	/// <summary>
	/// Lifts the goggles' light dimming (used under a white flash).
	/// </summary>
	public static void ForceLight()
	{
		// Does nothing before a Goggles has woken or before its Start has fetched the effects.
		if (Instance == null || Instance.PostFX == null)
			return;

		foreach (GogglesFX fx in Instance.PostFX)
		{
			fx.LightRatio = 1.0f;
		}
	}

	/// <summary>
	/// The goggles' outline of an object is drawn by the renderer from the object's current pose, so there
	/// is no outline to recalculate here.
	/// </summary>
	public static void CalcOutlineOnObject(GameObject obj)
	{
	}
}
