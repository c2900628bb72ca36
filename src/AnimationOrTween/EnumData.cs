/*
 * Declares the option enums for AnimationOrTween. DisableCondition and Direction both use -1 for
 * the reverse case, 1 for forward and 0 for neither.
 */
using UnityEngine;

namespace AnimationOrTween
{
	public enum DisableCondition
	{
		DoNotDisable = 0,
		DisableAfterForward = 1,
		DisableAfterReverse = -1,
	}
	
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}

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
	
	public enum Direction
	{
		Reverse = -1,
		Toggle  =  0,
		Forward =  1,
	}
}
