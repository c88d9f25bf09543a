using UnityEngine;

/// <summary>
/// On the camera: when isshakeCamera is set, the camera shakes once for a moment and the flag is
/// cleared.
/// </summary>
public class ScreenShake : MonoBehaviour {

	public static bool isshakeCamera;

	private float shakeTime = 0.2f;
	private float shakeRange = 0.1f;
	private float timer;
	private Vector3 startPos;

	void Start () {
		startPos = transform.localPosition;
	}

	void Update () {
		if(isshakeCamera){
			isshakeCamera = false;
			timer = shakeTime;
		}
		if(timer > 0){
			timer -= Time.deltaTime;
			transform.localPosition = timer > 0 ? startPos + new Vector3(Random.Range(-shakeRange, shakeRange), Random.Range(-shakeRange, shakeRange), 0) : startPos;
		}
	}
}
