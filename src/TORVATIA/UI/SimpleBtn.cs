/*
 * Turns the engine's mouse-up-as-button message into an OnButtonClick event that carries the
 * button itself.
 */
using System;
using UnityEngine;

namespace TORVATIA.UI
{
    public class SimpleBtn : MonoBehaviour
    {
        public event Action<object> OnButtonClick = delegate { };

        void OnMouseUpAsButton()
        {
            OnButtonClick(this);
        }
    }
}
