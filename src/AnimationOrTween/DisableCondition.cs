/*
 * Disable timing that uses the same -1 and 1 signs as Direction's Reverse and Forward, with 0
 * meaning no disable.
 */
namespace AnimationOrTween
{
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1
	}
}
