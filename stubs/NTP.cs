// Stands in for the game's network-time client: the time server can't be reached here, so this machine's clock is network time.
using System;
using UnityEngine;

public class NTP : MonoBehaviour
{
    public static NTP Instance { get; private set; }

    public static bool IsOk { get; private set; }

    public event Action<DateTime> DateChanged = delegate { };

    public DateTime DateNow
    {
        get { return DateTime.Now; }
    }

    void Awake()
    {
        Instance = this;
        IsOk = false;
    }

    void Start()
    {
        IsOk = true;
        DateChanged(DateNow);
    }
}
