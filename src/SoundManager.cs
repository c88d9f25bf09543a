using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The play scene's sounds: plays a clip by name on the given source, silent while the sound switch
/// is off. Clips load from Resources/Sounds once and are kept until QingKong.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager _instance;

	private Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

	void Awake () {
		_instance = this;
	}

	AudioClip GetClip(string _name){
		AudioClip clip;
		if(!clips.TryGetValue(_name, out clip)){
			clip = Resources.Load<AudioClip>("Sounds/" + _name);
			clips[_name] = clip;
		}
		return clip;
	}

	//播放一次
	public void Play(string _name, AudioSource _audio){
		if(GameManager.GetInstance().isQuiet) return;
		_audio.loop = false;
		_audio.clip = GetClip(_name);
		_audio.Play();
	}

	//循环播放
	public void Play2(string _name, AudioSource _audio){
		if(GameManager.GetInstance().isQuiet) return;
		_audio.loop = true;
		_audio.clip = GetClip(_name);
		_audio.Play();
	}

	//子弹音效，播放在子弹自身上
	public void ZDsound(GameObject _zidan, string _name){
		Play(_name, _zidan.GetComponent<AudioSource>());
	}

	public void QingKong(){
		clips.Clear();
	}
}
