/// <summary>掉落物种类: 金币 (美元同金币), 护盾, 血量, 子弹, 筹码.</summary>
public enum DiaoLuoType
{
	jinbi, hudun, xueliang, zidan, chouma
}
