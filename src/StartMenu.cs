/*
 * Writes the fixed version string "1.0" into the child label banbenhao once, at Start.
 */
using UnityEngine;

public class StartMenu : MonoBehaviour {

	UILabel versionsLabel;

	string versions = "1.0";

	void Awake () {
		versionsLabel = transform.Find("Label").transform.Find("banbenhao").GetComponent<UILabel>();
	}
	
	void Start () {
		versionsLabel.text = versions;
	}
}
