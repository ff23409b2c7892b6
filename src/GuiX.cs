/*
 * Wraps Unity GUILayout horizontal and vertical groups around a caller's drawing delegate, calling
 * Begin, then the delegate, then End.
 */
using UnityEngine;

public static class GuiX
{
	public static System.Action<System.Action> Horizontal = (horizontalBlockActions) =>
	{
		GUILayout.BeginHorizontal();
		horizontalBlockActions.Invoke();
		GUILayout.EndHorizontal();
	};

	public static System.Action<System.Action> Vertical = (verticalBlockActions) =>
	{
		GUILayout.BeginVertical();
		verticalBlockActions.Invoke();
		GUILayout.EndVertical();
	};

	public static System.Action<GUIStyle, System.Action> VerticalStyled = (blockStyle, verticalBlockActions) =>
	{
		// A null style falls back to the unstyled overload, so callers may pass null for a default
		// vertical group.
		if (blockStyle == null)
			GUILayout.BeginVertical();
		else
			GUILayout.BeginVertical(blockStyle);
		verticalBlockActions.Invoke();
		GUILayout.EndVertical();
	};
}
