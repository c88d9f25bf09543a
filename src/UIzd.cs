using UnityEngine;

/// <summary>
/// Preview projectile. It moves right at 5 units per second and destroys itself once world x passes
/// 6.
/// </summary>
public class UIzd : MonoBehaviour {
	Transform tra;

	// Use this for initialization
	void Start () {
	
		tra = transform;
	}
	
	// Update is called once per frame
	void Update () {
		tra.Translate(Vector2.right * 5 * Time.deltaTime);
		if(tra.position.x > 6)
		{
			Destroy(gameObject);
		}
	
	}
}
