/// <summary>
/// Thirty level identifiers in which each aN holds N minus one, so a1 is 0 and a30 is 29.
/// </summary>
public enum LevelType
{
	a1 = 0,
	a2 = 1,
	a3 = 2,
	a4 = 3,
	a5 = 4,
	a6 = 5,
	a7 = 6,
	a8 = 7,
	a9 = 8,
	a10 = 9,
	a11 = 10,
	a12 = 11,
	a13 = 12,
	a14 = 13,
	a15 = 14,
	a16 = 15,
	a17 = 16,
	a18 = 17,
	a19 = 18,
	a20 = 19,
	a21 = 20,
	a22 = 21,
	a23 = 22,
	a24 = 23,
	a25 = 24,
	a26 = 25,
	a27 = 26,
	a28 = 27,
	a29 = 28,
	a30 = 29
}
