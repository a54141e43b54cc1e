namespace AnimationOrTween
{
	/// <summary>
	/// Direction the animation is supposed to play.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Forward and Reverse are +1 and -1, so the value can act as a sign.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// What to do with a disabled target when playback is requested.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}

	/// <summary>
	/// Whether the target gets disabled once playback finishes.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Values match Direction, so a finished direction can be compared with these as int.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
