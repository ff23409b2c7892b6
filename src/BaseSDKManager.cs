using UnityEngine;

public class BaseSDKManager : MonoBehaviour
{
	/// <summary>
	/// Set by the manager once it is ready.
	/// </summary>
	public bool InitWasSuccess { get; protected set; }
}
