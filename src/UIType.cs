/// <summary>
/// Eighteen UI identifiers numbered 0 to 17 in declaration order, with startMenu as the zero
/// default value.
/// </summary>
public enum UIType
{
	startMenu = 0,
	gongnengMenu = 1,
	closeGameMenu = 2,
	tishengMenu = 3,
	buyCoin = 4,
	tishiMenu = 5,
	everyDayTask = 6,
	qiandao = 7,
	VIP = 8,
	loading = 9,
	xuanguan = 10,
	guankaMessage = 11,
	store = 12,
	cards = 13,
	xunzhang = 14,
	fuwen = 15,
	help = 16,
	huodong = 17
}
