/// <summary>
/// Eight player kinds, One through Eight, with the values 0 to 7.
/// </summary>
public enum PlayerType
{
	One, Two, Three, Four, Five, Six, Seven, Eight
}
