/*
 * A cube solved by filling every gap using corner sliders. While unsolved, Update treats the
 * corner whose detector overlaps the iron from Detector.GetNearestIron as current, and shows its
 * full or empty mesh. A slider that solves while a corner is current marks that corner used. A gap
 * counts as full when a used corner's empty mesh lies within 0.1 of it. UpdateGaps solves the cube
 * once all gaps are full, then resets every corner's meshes and slider.
 */
using UnityEngine;

public class PuzzleItemGoggleCube : PuzzleItemBase {
    [System.Serializable]
    public class BackCorner
    {
        public SphereCollider Detector;
        public Renderer FullMesh;
        public Renderer EmptyMesh;
        public Renderer DefaultMesh;
        public PuzzleItemSlider Slider;
        [HideInInspector]
        public bool SliderUsed = false;
    }

    [System.Serializable]
    public class CubeGap
    {
        public Transform Gap;
        [HideInInspector]
        public bool IsFull = false;
    }

    public BackCorner[] Corners;
    public CubeGap[] Gaps;

    private BackCorner CurrentCorner = null;
    private CubeGap CurrentGap = null;

	// Use this for initialization
	protected override void Start () {
        base.Start();
        foreach (BackCorner corner in Corners)
        {
            // A cube already solved at Start hides all three meshes; otherwise they keep their
            // scene setting.
            corner.DefaultMesh.enabled = corner.DefaultMesh.enabled && Solved == false;
            corner.FullMesh.enabled = corner.FullMesh.enabled && Solved == false;
            corner.EmptyMesh.enabled = corner.EmptyMesh.enabled && Solved == false;
            corner.Slider.OnPuzzleItemSolved += OnSliderSolved;
        }
	}
	
	// Update is called once per frame
    public void Update()
    {
        if (Solved == false)
        {
            // Detect if the iron is near any corners
            Collider iron = Detector.GetNearestIron(transform.position, 100.0f);
            // CurrentCorner is found afresh each frame. If several detectors overlap the iron, the
            // last one in Corners wins; if none does, it stays null.
            CurrentCorner = null;
            foreach (BackCorner corner in Corners)
            {
                if (corner.Detector.bounds.Intersects(iron.bounds))
                {
                    corner.FullMesh.enabled = !corner.SliderUsed;
                    corner.EmptyMesh.enabled = corner.SliderUsed;
                    CurrentCorner = corner;
                }
                else
                {
                    corner.FullMesh.enabled = false;
                    corner.EmptyMesh.enabled = false;
                }
            }

            // Detect if our known gap has been filled
            foreach (CubeGap gap in Gaps)
            {
                // IsFull is recomputed every frame; CurrentGap keeps the last full gap found and
                // is not cleared here.
                gap.IsFull = false;
                foreach (BackCorner corner in Corners)
                {
                    if (corner.SliderUsed && (gap.Gap.position - corner.EmptyMesh.transform.position).magnitude < 0.1f)
                    {
                        gap.IsFull = true;
                        CurrentGap = gap;
                    }
                }
            }

            UpdateGaps();
        }
        
    }

    protected void OnSliderSolved(object sender, System.EventArgs args)
    {
        // A slider solved while no corner touches the iron changes nothing.
        if (CurrentCorner != null)
        {
            CurrentCorner.DefaultMesh.enabled = false;
            CurrentCorner.FullMesh.enabled = false;
            CurrentCorner.EmptyMesh.enabled = true;
            CurrentCorner.SliderUsed = true;
        }
    }

    private void UpdateGaps()
    {
        // Work out if we're done
        int FullCount = 0;
        int GapCount = Gaps.Length;
        foreach (CubeGap gap in Gaps)
        {
            if (gap.IsFull)
            {
                ++FullCount;
            }
        }
        // An empty Gaps array also passes, since 0 equals 0. ItemSolved is raised each time this
        // runs with all gaps full; Update stops calling it once Solved is set.
        if (FullCount == GapCount)
        {
            Solved = true;
            ItemSolved();
        }

        // Update all the back corners
        foreach (BackCorner corner in Corners)
        {
            // Every slider is re-enabled first, so only the check below can leave one disabled.
            corner.Slider.enabled = true;
            if (Solved)
            {
                corner.DefaultMesh.enabled = false;
                corner.FullMesh.enabled = false;
                corner.EmptyMesh.enabled = false;
            }
            else
            {
                corner.FullMesh.enabled = corner.SliderUsed && !corner.Slider.Solved;
                corner.EmptyMesh.enabled = corner.SliderUsed && corner.Slider.Solved;
                corner.DefaultMesh.enabled = !corner.SliderUsed;
            }
        }
        // With exactly seven gaps full and some gap seen full, the corner whose empty mesh sits
        // within 0.01 of the last unfilled gap in array order has its slider disabled and its
        // meshes hidden.
        if (FullCount == 7 && CurrentGap != null)
        {
            CubeGap lastGap = null;
            foreach (CubeGap gap in Gaps)
            {
                if (!gap.IsFull)
                {
                    lastGap = gap;
                }
            }

            foreach (BackCorner corner in Corners)
            {
                if (lastGap != null && (lastGap.Gap.position - corner.EmptyMesh.transform.position).magnitude < 0.01f)
                {
                    corner.Slider.enabled = false;
                    corner.DefaultMesh.enabled = false;
                    corner.FullMesh.enabled = false;
                    corner.EmptyMesh.enabled = false;
                }
            }
        }
    }

    protected override void OnSetState(PuzzleStates state)
    {
        UpdateGaps();
    }

    public void PrepareForOpenAnim()
    {
        SetState(PuzzleStates.Active);

        // Update all the back corners
        foreach (BackCorner corner in Corners)
        {
            corner.Slider.enabled = true;
            corner.FullMesh.enabled = false;
            // Here the empty mesh shows for a used corner whose slider is not solved, the reverse
            // of UpdateGaps.
            corner.EmptyMesh.enabled = corner.SliderUsed && !corner.Slider.Solved;
            corner.DefaultMesh.enabled = !corner.SliderUsed && Solved == false;
        }
    }
}
