/*
 * Starts loading the "Game" scene in the background with its activation held back, and each frame
 * moves a progress slider forward at 0.2 per second. The slider may only pass the reported load
 * progress up to 0.9. Once it reaches 1, the scene is allowed to activate.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class Loading : MonoBehaviour {
    private AsyncOperation async;
    public UISlider slider;
    public UILabel labels;
    private float timer;
	// Use this for initialization
	void Start () {
        StartCoroutine(loadScene());
	}

    void OnEnable()
    {
    }
	// Update is called once per frame  
    void Update()
    {
        timer += Time.deltaTime;
        if (timer>2)
        {
            timer = 0;
        }
        if (async != null && !async.isDone) 
        {
            // Unity reports progress no higher than 0.9 while activation is held back, so past 0.9
            // the slider runs on by elapsed time alone.
            if (slider.value <= 0.90f) 
            { 
                if (slider.value <= async.progress)
                { 
                    slider.value += Time.deltaTime*0.2f; 
                } 
            }
            else if (slider.value < 1) 
                slider.value += Time.deltaTime*0.2f; 
            else
            {
                async.allowSceneActivation = true;
            }

	    }
    }

    IEnumerator loadScene()
    {
        yield return new WaitForEndOfFrame();
        async = SceneManager.LoadSceneAsync("Game");
        async.allowSceneActivation = false;
        yield return async; 
    }
}
