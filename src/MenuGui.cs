/*
 * Shows a start menu with a title banner and two image buttons, sized from screen width and faded
 * in. Start lays out the images, hides the hover images and makes both buttons transparent. Each
 * Update swaps each button for its hover image while the mouse is over it, and eases alpha toward
 * 0.5 until it snaps there. Clicking play loads the level named by StringTable, while clicking
 * quit opens the URL it returns.
 */
using UnityEngine;
using App.Text;

public class MenuGui : MonoBehaviour{
	
	public GUITexture TitleBanner;
	public GUITexture PlayButton;
	public GUITexture PlayButtonHover;
	public GUITexture QuitButton;
	public GUITexture QuitButtonHover;
	private Color bgAlpha;
	public float fadeSpeed = 1.5f;
	private bool draw = true;
	
	private float scaleFactor;
	
	void Start(){
		
		// Ratio to a 1280-pixel reference width, so at 1920 pixels it is 1.5 and a 166-pixel
		// button becomes 249.
		scaleFactor = (float)Screen.width / 1280;
		
		guiSetup();
		
		PlayButtonHover.enabled = false;
		QuitButtonHover.enabled = false;
		
		// Both buttons take the play button's colour with zero alpha.
		bgAlpha = PlayButton.color;
		bgAlpha.a = 0f;
		PlayButton.color = bgAlpha;
		QuitButton.color = bgAlpha;
	
	}

	void Update(){
		
		startButton();
		exitButton();
		if(draw){
			LerpAlpha();
		}
	}

	void LerpAlpha(){
		bgAlpha.a = Mathf.Lerp(bgAlpha.a, 0.5f, fadeSpeed * Time.deltaTime);
		PlayButton.color = bgAlpha;
		QuitButton.color = bgAlpha;
				
		// Lerp only approaches 0.5, so near 0.49 it snaps and clears draw to stop fading.
		if(bgAlpha.a >= 0.49f){
			bgAlpha.a = 0.5f;
			PlayButton.color = bgAlpha;
			QuitButton.color = bgAlpha;
			draw = false;
		}	
	}
	
	
	void guiSetup(){
	
		// Negative half-size offsets center each image on its position.
		TitleBanner.pixelInset = new Rect(-scaleFactor * 262.5f, -scaleFactor * 43f, scaleFactor * 525f, scaleFactor * 86f);
		PlayButton.pixelInset = new Rect(-scaleFactor * 83f, -scaleFactor * 83f, scaleFactor * 166f, scaleFactor * 166f);
		PlayButtonHover.pixelInset = new Rect(-scaleFactor * 83f, -scaleFactor * 83f, scaleFactor * 166f, scaleFactor * 166f);
		QuitButton.pixelInset = new Rect(-scaleFactor * 83f, -scaleFactor * 83f, scaleFactor * 166f, scaleFactor * 166f);
		QuitButtonHover.pixelInset = new Rect(-scaleFactor * 83f, -scaleFactor * 83f, scaleFactor * 166f, scaleFactor * 166f);
		
	}
	
	void startButton(){
		if(PlayButton.HitTest(Input.mousePosition)){
				PlayButtonHover.enabled = true;
				PlayButton.enabled = false;
			
				if(Input.GetMouseButtonDown(0)){
					Application.LoadLevel(StringTable.GetString234());
				}
			}
			else{
				PlayButton.enabled = true;
				PlayButtonHover.enabled = false;
			}
	}
	
	void exitButton(){
		
		if(QuitButton.HitTest(Input.mousePosition)){
			QuitButtonHover.enabled = true;
			QuitButton.enabled = false;
			
			if(Input.GetMouseButtonDown(0)){
				Application.OpenURL(StringTable.GetString235());
			}
		}
		else{
			QuitButton.enabled = true;
			QuitButtonHover.enabled = false;
		}
	}
}
