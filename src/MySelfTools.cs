/*
 * 
 * 工具类
 *
 * */




using UnityEngine;

/// <summary>
/// Keeps one lazily created shared helper that computes elevation angles between two points and
/// runs a countdown gated by the saved counter under key "1070". The three angle overloads use one
/// formula, and jishi rebuilds the remaining time from Time.fixedTime on every call.
/// </summary>
public class MySelfTools {
	private static MySelfTools _instance;
	//求角度
	private float angle;
	//最终事件格式化后
	public float min;
	public float sec;
	public float shu;
	private int shijian;
	private int fen=4;
	private bool isJishiKaishi;
	public MySelfTools(){
	
	}
	public static MySelfTools GetInstance(){
		if(_instance==null){
			_instance= new MySelfTools();
		}
		return _instance;
	}
	//求角度
	/*
	 *
	 *第一个参数起始Obj
	 *
	 *
	 *第二个参数最终Obj
	 * 
	 * 
	 */ 
    public float GetAngle(GameObject _startObj,GameObject _endObj)
    {
		// Gives the elevation in degrees, 0 to 90, as asin of |dy| over the distance: dy 1 and
		// distance 2 give 30. Coincident points give 0/0 and so NaN.
		angle=Mathf.Asin(Mathf.Abs((_startObj.transform.position.y-_endObj.transform.position.y)/Vector3.Distance(_startObj.transform.position,_endObj.transform.position)))*180/Mathf.PI;

		return angle;
	}
	public float GetAngle(Transform _startTrans,Transform _endTrans)
	{
		angle=Mathf.Asin(Mathf.Abs((_startTrans.position.y-_endTrans.position.y)/Vector3.Distance(_startTrans.position,_endTrans.position)))*180/Mathf.PI;
		
		return angle;
	}
	public float GetAngle(Vector3 _startve3,Vector3 _endve3)
	{
		angle=Mathf.Asin(Mathf.Abs((_startve3.y-_endve3.y)/Vector3.Distance(_startve3,_endve3)))*180/Mathf.PI;
		
		return angle;
	}
	//猪猪游戏计时的方法
	public void jishi()
	{
		if(FileData.GetInstance().LoadData("1070").num<10)
		{
			min=fen;//初始化分钟
			
			if(!isJishiKaishi)//第一次进入判断游戏开始的时间
			{
				//保存游戏开始之间
				shijian=(int)Time.fixedTime;
				isJishiKaishi=true;
			}
			
			// For example, 59 elapsed seconds leave shu 240, so min 4 and sec 0.
			shu=299-Mathf.Abs((int)Time.fixedTime-shijian);//倒计时299秒值
			//把剩余秒数转换成 分和 秒
			//格式化
			sec=(int)(shu%60);
			min=(int)(shu/60);
			
			// At 0:00 the start flag clears and the counter rises. At 10 the timer stops running.
			if((int)min==0&&(int)sec==0)
			{
				//游戏时间为0
				isJishiKaishi=false;
				FileData.GetInstance().WriteData("1070",FileData.GetInstance().LoadData("1070").num+1);//次数加1
			}
		}
		else
		{
			isJishiKaishi=false;
		}
	}
}
