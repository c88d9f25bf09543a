/// <summary>
/// Seventeen entries numbered 0 to 16 in declaration order, with diaosi as the zero default value.
/// </summary>
public enum TubiaoType
{
	diaosi = 0,
	zhongjiezhe = 1,
	lieyanmeigui = 2,
	chaoheiTejing = 3,
	wuxingDuizhang = 4,
	haidaoNvwang = 5,
	xingjigongzhu = 6,
	jemas = 7,
	qiting = 8,
	gaosuting = 9,
	xunluoting = 10,
	heiwuzi = 11,
	haishenhao = 12,
	hema = 13,
	tianting = 14,
	shayu = 15,
	xingjizhanjian = 16
}
