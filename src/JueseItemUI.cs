/*
 * Every frame, sets the button sprites of eight character rows from saved data. Key 1104 holds a
 * row number (1 to 8) whose button becomes btnYichuzhan, and keys 1079 to 1085 hold the ownership
 * state of rows 2 to 8, where 0 means not yet bought. Awake caches each row's button and, for rows
 * 2 to 8, its coin group; Update calls Show.
 */
using UnityEngine;

public class JueseItemUI : MonoBehaviour {

	#region UI  
		private UISprite btn1diaosi;
		private UISprite btn2zhongjie;
		private UISprite btn3meigui;
		private UISprite btn4chaohei;
		private UISprite btn5duizhang;
		private UISprite btn6nvwang;
		private UISprite btn7gongzhu;
		private UISprite btn8jemas;
		private GameObject jiageObj2;
		private GameObject jiageObj3;
		private GameObject jiageObj4;
		private GameObject jiageObj5;
		private GameObject jiageObj6;
		private GameObject jiageObj7;
		private GameObject jiageObj8;
	#endregion
	
	#region Unity method
	/// <summary>
	/// Awake this instance.
	/// </summary>
	private void Awake()
	{
 		btn1diaosi=transform.Find("Grid/SpriteBg1/btn1diaosi").GetComponent<UISprite>();
		btn2zhongjie=transform.Find("Grid/SpriteBg2/btn2zhongjie").GetComponent<UISprite>();
		btn3meigui=transform.Find("Grid/SpriteBg3/btn3meigui").GetComponent<UISprite>();
		btn4chaohei=transform.Find("Grid/SpriteBg4/btn4chaohei").GetComponent<UISprite>();
		btn5duizhang=transform.Find("Grid/SpriteBg5/btn5duizhang").GetComponent<UISprite>();
		btn6nvwang=transform.Find("Grid/SpriteBg6/btn6nvwang").GetComponent<UISprite>();
		btn7gongzhu=transform.Find("Grid/SpriteBg7/btn7gongzhu").GetComponent<UISprite>();
		btn8jemas=transform.Find("Grid/SpriteBg8/btn8jemas").GetComponent<UISprite>();
		jiageObj2=transform.Find("Grid/SpriteBg2/coin").gameObject;
		jiageObj3=transform.Find("Grid/SpriteBg3/coin").gameObject;
		jiageObj4=transform.Find("Grid/SpriteBg4/coin").gameObject;
		jiageObj5=transform.Find("Grid/SpriteBg5/coin").gameObject;
		jiageObj6=transform.Find("Grid/SpriteBg6/coin").gameObject;
		jiageObj7=transform.Find("Grid/SpriteBg7/coin").gameObject;
		jiageObj8=transform.Find("Grid/SpriteBg8/coin").gameObject;
	}
	
	private void Start () {
	
	}
	private void Update () {
		Show();
	}
	#endregion

	#region private method
	//所有控件的显示隐藏
	private void Show()
	{
		// Row 1 has no ownership key and no coin group, so it only switches between btnYichuzhan
		// and btnXiuxi.
		if(FileData.GetInstance().LoadData("1104").num==1){
			btn1diaosi.spriteName="btnYichuzhan";		
		}else{
			btn1diaosi.spriteName="btnXiuxi";		
		}
		Panduan("1079",btn2zhongjie,2);
		Panduan("1080",btn3meigui,3);
		Panduan("1081",btn4chaohei,4);
		Panduan("1082",btn5duizhang,5);
		Panduan("1083",btn6nvwang,6);
		Panduan("1084",btn7gongzhu,7);
		Panduan("1085",btn8jemas,8);
		PanduanCoin("1079",jiageObj2);
		PanduanCoin("1080",jiageObj3);
		PanduanCoin("1081",jiageObj4);
		PanduanCoin("1082",jiageObj5);
		PanduanCoin("1083",jiageObj6);
		PanduanCoin("1084",jiageObj7);
		PanduanCoin("1085",jiageObj8);
	}
		/// <summary>
		/// The 1104 check comes first, so the matching row shows btnYichuzhan even if its ownership
		/// key is 0; otherwise 0 gives buy and any other value gives btnXiuxi. Example: 1104 = 3
		/// and 1079 = 0 give row 3 btnYichuzhan and row 2 buy.
		/// </summary>
		private void Panduan(string _id , UISprite _sprite , int _num)
		{
			if(FileData.GetInstance().LoadData("1104").num==_num){
				_sprite.spriteName="btnYichuzhan";		
			}else if(FileData.GetInstance().LoadData(_id).num==0){
				_sprite.spriteName="buy";
			}else{
				_sprite.spriteName="btnXiuxi";		
			}
		}
		/// <summary>
		/// Shows the coin group only while the ownership key is 0; any other value hides it.
		/// </summary>
		private void PanduanCoin(string _id , GameObject _obj)
		{
				if(FileData.GetInstance().LoadData(_id).num==0){
						_obj.SetActive(true);
				}else{
						_obj.SetActive(false);
				}
		}
	#endregion
}
