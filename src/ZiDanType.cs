/// <summary>
/// Bullet kinds a through u, twenty-one in all, followed by nul with the value 21.
/// </summary>
public enum ZiDanType
{
	a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u,
	nul
}
