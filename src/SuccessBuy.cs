/*
 * Handles payment results: Success sends the purchase to the UI selection screen when UI.IsUI is
 * true and to GameSelect otherwise, while CancelPay ignores its message.
 */
using UnityEngine;

public class SuccessBuy : MonoBehaviour
{
	//充值成功回调
	public void Success(string _msg)
	{
		if (UI.GetInstance ().IsUI) {
			UIManager._instance.uiSelect.SuccessBuy ();
		} else {
			GameSelect._instance.SuccessBuy ();
		}
	}
	//取消，失败回调
	public void CancelPay(string _msg)
	{
	}
}
