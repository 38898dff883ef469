namespace AnimationOrTween
{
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

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}

	/// <summary>
	/// This enum defines the different values the Disable flag in animations can take.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The sign matches Direction, so a disable condition can be compared against the play
		/// direction.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Direction tells the animation where to go.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Toggle is zero, so it plays neither way by sign and must be resolved to Forward or
		/// Reverse first.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	};
}
