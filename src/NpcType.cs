/// <summary>
/// Enemy kinds; NPC maps each one to an HP table entry and a shot.
/// </summary>
public enum NpcType
{
	a, b, c, d, e, f, g, h, i, j, k, l, m, n
}
