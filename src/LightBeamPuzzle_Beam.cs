using UnityEngine;

[RequireComponent(typeof(VisibilitySaver))]
public class LightBeamPuzzle_Beam : MonoBehaviour
{
	public LightBeamPuzzle_Beam Precursor;
	
	public LightBeamPuzzle_Mirror ViaMirror;
	public int MirrorPosition;
	
	VisibilitySaver visSaver;
	bool Lit = false;
	
	public bool IsLit { get { return Lit; } }

	// Use this for initialization
	void Start ()
	{
		visSaver = GetComponent<VisibilitySaver>();
		
		// A beam with no precursor starts lit.
		if(Precursor == null)
			SetLit(true);
	}
	
	void Update ()
	{
		// A beam is lit while the beam before it is lit and that beam's mirror sits where it passes
		// the light on.
		bool lit = Precursor == null || (Precursor.Lit && Precursor.ViaMirror.CurrentNotch == Precursor.MirrorPosition);
		if(lit != Lit)
			SetLit(lit);
	}
	
	void SetLit(bool lit)
	{
		Lit = lit;
		visSaver.SetVisibility(lit);
		
		//if it's lit, try and pass it on...
		if(Lit && ViaMirror.CurrentNotch == MirrorPosition)
		{
			//make sure the mirror knows it's active...
			ViaMirror.EnableMirror = true;
		}
		
		//turn off this mirror unless we're lit
		if(!lit)
			ViaMirror.EnableMirror = false;
	}
}
