using System;
using UnityEngine;

public static class CameraConfig
{

    /// <summary>
    /// The empty default delegate lets the setter invoke this without a null check.
    /// </summary>
    public static event System.Action OnCameraZoomFactorChanged = delegate { };

    static float cameraZoomFactorCache = 1;
    public static float CameraZoomFactor
    {
        get { return cameraZoomFactorCache; }
        set
        {
            UnityEngine.Debug.Log("CameraZoomFactor change old value: " + cameraZoomFactorCache + " to new value: " + value + " in game state: " + TORVATIA.CoreData.gameState);
            cameraZoomFactorCache = value;
            // Fires on every assignment, even when the value is unchanged.
            OnCameraZoomFactorChanged();
        }
    }


    public static float PixelsPerMeter = 50f;

    /// <summary>
    /// Targetted resolution
    /// </summary>
    public static float ScreenWidth
    {
        get { return tk2dCamera.Instance.TargetResolution.x; }
    }

    /// <summary>
    /// Targetted resolution
    /// </summary>
    public static float ScreenHeight
    {
        get { return tk2dCamera.Instance.TargetResolution.y; }
    }


    /// <summary>
    /// Targetted resolution / (pixels per unit * current zoom value)
    /// </summary>
    public static float ScreenWidthPerUnits
    {
        // Example: 1024 target pixels at 50 pixels per meter and zoom 1 span 20.48 units; zoom 2
        // gives 10.24. A zero zoom yields infinity rather than throwing.
        get { return (tk2dCamera.Instance.TargetResolution.x / (PixelsPerMeter * CameraZoomFactor)); }
    }
    /// <summary>
    /// Targetted resolution / (pixels per unit * current zoom value)
    /// </summary>
    public static float ScreenHeightPerUnits
    {
        get { return (tk2dCamera.Instance.TargetResolution.y / (PixelsPerMeter * CameraZoomFactor)); }
    }
}
