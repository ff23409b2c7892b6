/*
 * Gives windows empty, overridable Awake, OnEnable and OnDisable hooks, plus a close handler,
 * shaped for SimpleBtn clicks, that deactivates the window's GameObject.
 */
using UnityEngine;

namespace TORVATIA.UI
{
    /// <summary>
    /// The base of the game's windows.
    /// </summary>
    public class BaseWindow : MonoBehaviour
    {
        protected virtual void Awake()
        {
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void closeWindowAction(object sender)
        {
            gameObject.SetActive(false);
        }
    }
}
