using System.Collections.Generic;

/// <summary>
/// 武器图标字典: 武器编号 (GameManager.zidanType) → 图标名, 与游戏中武器栏、紧急采购用的图标名相同.
/// 1 号手枪是默认武器, 没有图标.
/// </summary>
public class GetSprite {

	private Dictionary<int, string> zidian = new Dictionary<int, string>();

	/// <summary>
	/// 字典数据初始化; 先清空, 多次调用也不会重复添加.
	/// </summary>
	public void InItZidian(){
		zidian.Clear();
		zidian.Add(2, "jiguanqiang");
		zidian.Add(3, "huuoyantong");
		zidian.Add(4, "huoyanqiang");
		zidian.Add(5, "sandanqiang");
		zidian.Add(6, "hongsejiguang");
		zidian.Add(7, "zhuizongdaodan");
		zidian.Add(8, "jiguangqiang");
		zidian.Add(9, "shoulei");
		zidian.Add(10, "jianongpao");
		zidian.Add(11, "zuqiudan");
		zidian.Add(12, "liziqiang");
	}
}
