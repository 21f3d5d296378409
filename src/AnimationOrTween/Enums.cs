namespace AnimationOrTween
{
	/// <summary>
	/// Event that starts a tween or animation.
	/// </summary>
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}

	#region Parameters

	// Which direction to animate
	public enum Direction
	{
		/// <summary>
		/// Values are signed so they can be used as a playback sign; Toggle (0) flips the current
		/// direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
	// Conditions that must be met in order for the disable operation to take place
	public enum DisableCondition
	{
		// Animation has reverted back to the beginning
		DisableAfterReverse = -1,
		// Animation can never trigger disable
		DoNotDisable = 0,
		// Animation or animations all finished playing in the forward direction
		DisableAfterForward = 1,
	}
	// What to do when the object gets enabled
	public enum EnableCondition
	{
		// Do absolutely nothing. Does not guarantee the object is actually enabled.
		DoNothing = 0,
		// Immediately enable the object and then play the animation forward
		EnableThenPlay,
	}
	#endregion
}
