/*
 * Opens and closes a resolution menu by animating the container's horizontal scale, and switches
 * whether its five buttons can be clicked. OpenDropdown flips isOpen, and Update eases the scale
 * toward 1 or 0 every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Dropdown : MonoBehaviour
{
	public RectTransform container;
	public bool isOpen;

    public Button FullScreenButton;
    public Button FullHDButton;
    public Button AlmostFullHDButton;
    public Button LowQualButton;
    public Button LowestQualButton;

	void Start()
	{	
		// Starts fully collapsed, so nothing shows until the first open.
		isOpen = false;
		Vector3 theScale = container.localScale;
    	theScale.x = 0f;
    	container.localScale = theScale;

    }

	void Update()
	{
		Vector3 theScale = container.localScale;
    	// With t = deltaTime × 45, t is 0.75 at 60 fps, so each frame closes 75% of the gap: 0 →
    	// 0.75 → 0.94. Below about 45 fps t reaches 1 and the scale snaps.
    	theScale.x = Mathf.Lerp(theScale.x, (isOpen ? 1 : 0), (Time.deltaTime * 45f));
    	container.localScale = theScale;
	}

	public void OpenDropdown()
	{	
		if(isOpen)
		{
		    isOpen = false;
		    // Closing keeps the container active and only shrinks its scale. The buttons are
		    // disabled after a zero-second wait, on a later frame.
		    StartCoroutine(ShutDownResolutionsWindow());  
		}
		else
	    {
			container.gameObject.SetActive(true);
			isOpen = true;
	        FullScreenButton.interactable = true;
	        FullHDButton.interactable = true;
	        AlmostFullHDButton.interactable = true;
	        LowQualButton.interactable = true;
	        LowestQualButton.interactable = true;
        }
	}
    IEnumerator ShutDownResolutionsWindow()
    {
        yield return new WaitForSeconds (0.0f);
        FullScreenButton.interactable = false;
        FullHDButton.interactable = false;
        AlmostFullHDButton.interactable = false;
        LowQualButton.interactable = false;
        LowestQualButton.interactable = false;
    }
}
