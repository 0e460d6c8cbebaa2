using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

[RequireComponent(typeof(AudioSource))]

public class ObvonoSplashPlay : MonoBehaviour {

    public MovieTexture movie;
    private AudioSource audioSource;

	// Use this for initialization
	void Start () {

        // Runs once per install, because the "resolution" key marks that the first-start
        // resolution was applied.
        if (!PlayerPrefs.HasKey("resolution"))   // Setting Screen.Resolution to full in the first startup of game
        {
            Resolution[] resolutions = Screen.resolutions;

            // Unity lists Screen.resolutions in ascending order, so after reversing, index 0 is
            // the largest mode, applied in fullscreen.
            System.Array.Reverse(resolutions);
            Screen.SetResolution(resolutions[0].width, resolutions[0].height, true);

            PlayerPrefs.SetString("resolution", "full");
            PlayerPrefs.Save();

        }

     
        // Stored language codes are 1 English (also the fallback), 2 Chinese, 3 Finnish and 4
        // Japanese. KeyBinding reads 3 for Finnish key names.
        if (!PlayerPrefs.HasKey("Language"))
        {
            if (Application.systemLanguage == SystemLanguage.Chinese)   // Set AutoLanguage for Chinese
            {
                PlayerPrefs.SetInt("Language", 2);
                PlayerPrefs.Save();
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseSimplified) // Set AutoLanguage for Simplified Chinese
            {
                PlayerPrefs.SetInt("Language", 2);
                PlayerPrefs.Save();
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese) // Set AutoLanguage for Japanese
            {
                PlayerPrefs.SetInt("Language", 4);
                PlayerPrefs.Save();
            }
            else if (Application.systemLanguage == SystemLanguage.Finnish) // Set AutoLanguage for Finnish
            {
                PlayerPrefs.SetInt("Language", 3);
                PlayerPrefs.Save();
            }
            else if (Application.systemLanguage == SystemLanguage.English) // Set AutoLanguage for English
            {
                PlayerPrefs.SetInt("Language", 1);
                PlayerPrefs.Save();
            }
            else                                                      // Set AutoLanguage for all languages undefined to English
            {
                PlayerPrefs.SetInt("Language", 1);
                PlayerPrefs.Save();

            }
        }

        GetComponent<RawImage>().texture = movie;
        audioSource = GetComponent<AudioSource>();
        // The movie's sound plays through the required AudioSource, and both start together so
        // they stay in step.
        audioSource.clip = movie.audioClip;
        movie.Play();
        audioSource.Play();
        StartCoroutine("waitForMovieEnd");


        // Destroying Menumusic if it's present
        if (GameObject.Find("MenuMusic"))
        {
            Destroy(GameObject.Find("MenuMusic"));
        }
    }

    /// <summary>
    /// Polls once per frame until playback stops, then loads the title screen.
    /// </summary>
    IEnumerator waitForMovieEnd()
    {
        // Wait until movie is playing
        while (movie.isPlaying)
        {
            yield return new WaitForEndOfFrame();
        }
        // Movie finished!
        onMovieEnded();
    }

    // Go next scene
    private void onMovieEnded()
    {
        SceneManager.LoadScene("TitleScreen");
    }
	// Update is called once per frame
	void Update () {
	
	}

}
