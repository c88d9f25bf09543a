using UnityEngine;

/// <summary>
/// On "Main Camera" in the menu scene: the menu's move, confirm and reward sounds, silent while the
/// sound switch is off.
/// </summary>
public class UISoundManager : MonoBehaviour {

	private AudioClip moveClip;
	private AudioClip okClip;
	private AudioClip jiangliClip;

	void Awake () {
		moveClip = Resources.Load<AudioClip>("Sounds/移动");
		okClip = Resources.Load<AudioClip>("Sounds/确定");
		jiangliClip = Resources.Load<AudioClip>("Sounds/奖励");
	}

	public void PlayMoveSound(AudioSource _audio){
		Play(moveClip, _audio);
	}

	public void PlayOksound(AudioSource _audio){
		Play(okClip, _audio);
	}

	public void PlayJiangli(AudioSource _audio){
		Play(jiangliClip, _audio);
	}

	void Play(AudioClip _clip, AudioSource _audio){
		if(GameManager.GetInstance().isQuiet) return;
		_audio.clip = _clip;
		_audio.Play();
	}
}
