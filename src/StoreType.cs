/// <summary>
/// Four store categories numbered 0 to 3, with Player as the zero default value.
/// </summary>
public enum StoreType
{
	Player = 0,
	Ship = 1,
	Wuqi = 2,
	Libao = 3
}
