/*
 * Publishes itself as the static _instance so other scripts can set the banbenhao label.
 */
using UnityEngine;

public class StartMenus : MonoBehaviour {

	public static StartMenus _instance;

	[HideInInspector]
	public UILabel versionsLabel;

	void Awake () {
		_instance = this;
		versionsLabel = transform.Find("Label").transform.Find("banbenhao").GetComponent<UILabel>();
	}
}
