/*
 * Shows a logo on a white camera background for one second at startup, then stores 1 under key
 * 1140 through FileData and loads the UI scene. Awake runs first: it turns off fullscreen, stops
 * the screen from sleeping, caches the camera and the Logo child's SpriteRenderer, and loads three
 * textures. Start relies on those cached references and starts the Play coroutine.
 */
using UnityEngine;
using System.Collections;

public class PlayshoujiMp4 : MonoBehaviour
{
	private float timer;
	//显示
	private Texture show;
	//跳过
	private Texture showTiaoguoLabel;
	//空出
	private Texture showkongLabel;
	//logo
	private Texture logo;
	//相机
	private Camera cam;
	//logo渲染组件
	private SpriteRenderer logoRender;
	//播放影片
	private bool isPlay;

	void Awake ()
	{
		Screen.fullScreen = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		cam = GetComponent<Camera> ();
		logoRender = transform.Find ("Logo").GetComponent<SpriteRenderer> ();

		showTiaoguoLabel = Resources.Load ("Textures/StartPlay/zi") as Texture2D;
		showkongLabel = Resources.Load ("Textures/StartPlay/kong") as Texture2D;
		logo = Resources.Load ("Textures/StartPlay/Logo") as Texture2D;
	}
	
	void Start ()
	{
		cam.backgroundColor = Color.white;
		logoRender.enabled = true;

		StartCoroutine (Play ());
	}
	//播放影片
	IEnumerator Play ()
	{
		//等待相应的时长的
		yield return new WaitForSeconds (1f);
		isPlay = true;
		//解锁
		FileData.GetInstance ().WriteData ("1140", 1);
		//载入新场景
		UnityEngine.SceneManagement.SceneManager.LoadScene ("UI");	
	}
}
