// Stand-in for the pay SDK's Unity port in the play scene.
// The game asks for a purchase through the Android bridge, which answers nothing here, so it
// stays unpaid; successPay is the SDK's way back: it delivers the success callback to the
// scene's SuccessBuy.
using System.Linq;
using UnityEngine;

public class SelsaraPort
{
	static readonly SelsaraPort instance = new SelsaraPort();

	/// <summary>In debug mode the game calls successPay itself instead of asking the SDK. Off unless set.</summary>
	public bool IsDebug;

	public static SelsaraPort getDistance() { return instance; }

	public void successPay(string msg)
	{
		SuccessBuy receiver = Engine.FindAll<SuccessBuy>().FirstOrDefault();
		if (receiver != null) receiver.Success(msg);
	}
}
