/*
 * Three play directions whose values are the signs -1, 0 and 1.
 */
namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		/// <summary>
		/// Takes 0 implicitly, one above Reverse.
		/// </summary>
		Toggle,
		Forward
	}
}
