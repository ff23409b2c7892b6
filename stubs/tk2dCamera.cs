// Stands in for 2D Toolkit's camera, an engine add-on: the one camera and the resolution the scene targets.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
    public static tk2dCamera Instance { get; private set; }

    public Vector2 TargetResolution;

    void Awake()
    {
        Instance = this;
    }
}
