/*
 * Three enable behaviours numbered 0 to 2, with DoNothing as the zero default value.
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2
	}
}
