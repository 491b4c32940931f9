/*
 * Runs a maze puzzle in which a slider travels between corner points on a turning plate. The
 * puzzle is solved when either of the slider's current end corners is the Solution corner. Start
 * finds the plate and the slider under properties and hands this puzzle to both. The save record
 * keeps the slider's two corners by name plus its distance along the path, and LoadData turns
 * these back into corner references before placing the slider.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

[AddComponentMenu("BoxGame/Puzzle Items/Rotate Maze/Puzzle Item Rotate Maze")]
[RequireComponent(typeof(TouchInterface))]
public class PuzzleItemRotateMaze : PuzzleItemBase
{
    public class PuzzleItemRotateMazeSaveData : PuzzleItemBase.PuzzleItemSaveData
    {
        public string   SliderPoint1Name;
        public string   SliderPoint2Name;
        public float    SliderDist;
    }

    //PUzzle properties
    public RotateMazeCornerPoint Solution;

    //internal
    List<RotateMazeCornerPoint> Corners;
    
    RotateMazePlate Plate;
    RotateMazeSlider Slider;
    TouchInterface TouchInt;

    protected override void Start()
    {
        base.Start();

        Plate = properties.GetComponentInChildren<RotateMazePlate>();
        Slider = properties.GetComponentInChildren<RotateMazeSlider>();

        // Only corners with at least one fixed connection are kept in Corners.
        Corners = new List<RotateMazeCornerPoint>();
        foreach (RotateMazeCornerPoint point in GetComponentsInChildren<RotateMazeCornerPoint>())
        {
            if (point.FixedConnections.Count > 0)
                Corners.Add(point);
        }

        // The slider is linked only when a plate is found, so the two must be present together.
        if (Plate)
        {
            Plate.SetParentPuzzle(this);
            Slider.SetParentPuzzle(this);
        }
    }

    void Update()
    {
        // Solved once, when either end of the slider first sits on Solution.
        if (!Solved && (Slider.CurrentPoint1 == Solution || Slider.CurrentPoint2 == Solution))
        {
            Solved = true; ItemSolved();
        }
    }

    void TouchStart(ControlManagerBase.TouchInfo touch)
    {
        Corners[UnityEngine.Random.Range(0, Corners.Count - 1)].gameObject.SetActive(false);
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemRotateMazeSaveData();
    }

    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
        PuzzleItemRotateMazeSaveData customData = baseData as PuzzleItemRotateMazeSaveData;

        // Corner names are stored instead of references because the record is written as XML, and
        // SliderDist is measured from CurrentPoint1.
        customData.SliderPoint1Name = Slider.CurrentPoint1.name;
        customData.SliderPoint2Name = Slider.CurrentPoint2.name;
        customData.SliderDist = Slider.CurrentDist;

        base.SaveData(baseData);
    }

    public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
    {
        PuzzleItemRotateMazeSaveData customData = baseData as PuzzleItemRotateMazeSaveData;

        // The base puzzle record is restored before the slider is placed.
        base.LoadData(baseData, version);

        RotateMazeCornerPoint loadedPoint1 = null;
        RotateMazeCornerPoint loadedPoint2 = null;

        // Searches every active corner in the scene, not only this puzzle's children, and takes
        // the first match for each name, so corner names must be unique across the scene to
        // restore the right one. A name with no match leaves that end null.
        foreach (RotateMazeCornerPoint point in FindObjectsOfType(typeof(RotateMazeCornerPoint)))
        {
            if (loadedPoint1 == null && point.name == customData.SliderPoint1Name)
                loadedPoint1 = point;

            if (loadedPoint2 == null && point.name == customData.SliderPoint2Name)
                loadedPoint2 = point;
        }

        Slider.CurrentPoint1 = loadedPoint1;
        Slider.CurrentPoint2 = loadedPoint2;
        // SetFromLoad clamps the distance to the restored path's length and moves the slider
        // there. If either end is null, the slider is not moved.
        Slider.SetFromLoad(customData.SliderDist);
    }
}
