/*
 * Caches the buy-button sprites of six rows, found under Grid/SpriteBg1 to Grid/SpriteBg6, in
 * Awake. Update calls Show each frame, but Show has no statements, so these sprites are not
 * changed here.
 */
using UnityEngine;

public class LibaoItemUI : MonoBehaviour {

	#region UI  
	private UISprite btnBuylibao1;
	private UISprite btnBuylibao2;
	private UISprite btnBuylibao3;
	private UISprite btnBuylibao4;
	private UISprite btnBuylibao5;
	private UISprite btnBuylibao6;
	#endregion
	#region Unity method
	/// <summary>
	/// Awake this instance.
	/// </summary>
	private void Awake()
	{
		// Each path must exist under this object, or Find returns null and GetComponent throws.
		btnBuylibao1=transform.Find("Grid/SpriteBg1/btnBuylibao1").GetComponent<UISprite>();
		btnBuylibao2=transform.Find("Grid/SpriteBg2/btnBuylibao2").GetComponent<UISprite>();
		btnBuylibao3=transform.Find("Grid/SpriteBg3/btnBuylibao3").GetComponent<UISprite>();
		btnBuylibao4=transform.Find("Grid/SpriteBg4/btnBuylibao4").GetComponent<UISprite>();
		btnBuylibao5=transform.Find("Grid/SpriteBg5/btnBuylibao5").GetComponent<UISprite>();
		btnBuylibao6=transform.Find("Grid/SpriteBg6/btnBuylibao6").GetComponent<UISprite>();
	}

	private void Start () {
	
	}
	private void Update () {
		Show();
	}
	#endregion

	#region private method
	private void Show()
	{
	}


	#endregion
	

}
