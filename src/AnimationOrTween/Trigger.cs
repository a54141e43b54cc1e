namespace AnimationOrTween
{
	/// <summary>
	/// Different types of triggers for animations.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Values follow declaration order from 0, so reordering changes stored settings.
		/// </summary>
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
}
