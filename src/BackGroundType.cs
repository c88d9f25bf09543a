/// <summary>
/// Declares five enumerations and a serializable struct that pairs a string id with an integer
/// count. No member has an explicit value, so each member's integer is its position.
/// BackGroundType.IdleBg is 0 and BuyType.daoju is 14, and inserting or reordering members shifts
/// every later value.
/// </summary>
public enum BackGroundType
{
    IdleBg,
    GameBg,
    OverBg,
    guodu,
}

public enum BuyType
{
    akong,
    coin1,
    coin2,
    coin3,
    coin4,
    coin5,
    VIP,
    stor1,
    stor2,
    stor3,
   stor4,
    stor5,
    stor6,
    stor7,
    daoju,


}
public enum DataType
{
    level,
    shangjin,
    other,

}
[System.Serializable]
public struct DataValue
{
    public string id;
    public int num;

    
}

public enum FuWenType
{
    Jinbijiabei,
    Chujishesu,
    Chujihuoli,
    Chujidanjia,
    Mianfeidanyao,
    Zhongjishesu,
    Zhongjihuoli,
    Zhongjidanjia,
    Citie,
    Gaojioshesu,
    Gaojihuoli,
    Gaojidanjia,
    Wangyuanjing,
    Saoleiqi,
    Jiasuqi,
    Kong1,
    Kong2,
    Kong3,
    Kong4,
    Kong5,
    Kong6

}

public enum GameUItype
{
    Idle,
    gameUI,
    startBuyUI,
    overUI,
    stopUI,
    buyCoinUI,
    openCarsUI,
    fuHuoUI,
    tiShengUI,
    daChengUI,
    xinshouYindao,
    tishiUI,

    buyDaojuUI,

}
