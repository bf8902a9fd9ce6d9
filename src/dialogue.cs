/*
 * Drives a paged dialogue panel through GUITexture alpha: a page or button is shown at alpha 0.5
 * and hidden at 0. Clicks are hit-tested in screen pixels against a toggle near the bottom-right
 * corner, next and previous arrows beside the panel, and a close box above it. visible records
 * whether the panel is open and flag is the index of the page shown.
 */
using UnityEngine;

public class dialogue : MonoBehaviour {

	public GUITexture dialogue1, dialogue2, dialogue3, dialogue4, dialogue5; 
	/// <summary>
	/// Set to 1 while the panel is open; Start leaves it open on page 0.
	/// </summary>
	private int visible = 1;
	private int flag = 0;
	private GUITexture[] dialogueS;
	
	public GUITexture close;
	public GUITexture next;
	public GUITexture pre;
	/// <summary>
	/// The number of pages in use, from 1 to 5, since dialogueS has five slots.
	/// </summary>
	public int dialogueCounter;
	
	// Use this for initialization
	void Start()
	{
		dialogueS = new GUITexture[]{dialogue1,dialogue2,dialogue3,dialogue4,dialogue5};
		// Hides every page after the first and the previous arrow, leaving page 0, next and close
		// as they were set in the scene.
		for(int i=1; i<dialogueCounter; i++){
			Color tempColor = dialogueS[i].color;
			tempColor.a = 0;
			dialogueS[i].color = tempColor;
		}
		
		Color preColor = pre.color;
		preColor.a = 0;
		pre.color = preColor;
	}
	
	void  LateUpdate (){
		if (Input.GetMouseButtonDown(0)){
			// The toggle area is 50 by 30 pixels, lying 40 to 90 pixels from the right edge and 10
			// to 40 from the bottom. VisibleControl runs before visible flips, so it acts on the
			// old state.
			if(Input.mousePosition.x > (Screen.width-90))
			if(Input.mousePosition.x < (Screen.width-40))
			if(Input.mousePosition.y > 10)
			if(Input.mousePosition.y < 40)
				if(visible==1){
				VisibleControl();
				visible = 0;
				}
				else{
				VisibleControl();
				visible = 1;
				}
		}
		
		// Runs after the toggle, so a click that closes the panel is not also read as a page click
		// in the same frame.
		if (Input.GetMouseButtonDown(0) && visible==1){
			// An arrow's alpha of exactly 0.5 acts as its enabled flag. Next is set to 0 on the
			// last page, so flag+1 stays within the pages in use.
			if(next.color.a == 0.5f)
			if(Input.mousePosition.x > (Screen.width*0.5f+300))
			if(Input.mousePosition.x < (Screen.width*0.5f+335))
			if(Input.mousePosition.y > (Screen.height*0.6f))
			if(Input.mousePosition.y < (Screen.height*0.6f+100))
				{
					Color tempColor = dialogueS[flag].color;
					tempColor.a = 0;
					dialogueS[flag].color = tempColor;
					Color tempColor2 = dialogueS[(flag+1)].color;
					tempColor2.a = 0.5f;
					dialogueS[(flag+1)].color = tempColor2;
					flag++;
				}
			if(pre.color.a == 0.5f)
			if(Input.mousePosition.x > (Screen.width*0.5f-335))
			if(Input.mousePosition.x < (Screen.width*0.5f-300))
			if(Input.mousePosition.y > (Screen.height*0.6f))
			if(Input.mousePosition.y < (Screen.height*0.6f+100))
				{
					Color tempColor = dialogueS[flag].color;
					tempColor.a = 0;
					dialogueS[flag].color = tempColor;
					Color tempColor2 = dialogueS[(flag-1)].color;
					tempColor2.a = 0.5f;
					dialogueS[(flag-1)].color = tempColor2;
					flag--;
				}
				
			// next
			if(flag == dialogueCounter-1){
				Color nextColor = next.color;
				nextColor.a = 0;
				next.color = nextColor;
			}
			else{
				Color nextColor = next.color;
				nextColor.a = 0.5f;
				next.color = nextColor;
			}
			// pre
			if(flag == 0){
				Color preColor = pre.color;
				preColor.a = 0;
				pre.color = preColor;
			}
			else{
				Color preColor = pre.color;
				preColor.a = 0.5f;
				pre.color = preColor;
			}
			// close
			if(Input.mousePosition.x > (Screen.width*0.5f+260))
			if(Input.mousePosition.x < (Screen.width*0.5f+300))
			if(Input.mousePosition.y > (Screen.height*0.6f+156))
			if(Input.mousePosition.y < (Screen.height*0.6f+190))
				{VisibleControl();visible = 0;}
		}
				
	}

	/// <summary>
	/// When visible is 1 it hides every page and button. When visible is 0 it shows page 0 with
	/// next and close, resets flag to 0, and leaves the previous arrow hidden.
	/// </summary>
	public void VisibleControl(){
		if(visible==1){
			for(int i=0; i<dialogueCounter; i++){
				Color tempColor = dialogueS[i].color;
				tempColor.a = 0;
				dialogueS[i].color = tempColor;
			}
			
			int tempAlpha2 = 0;
			Color nextColor = next.color;
			nextColor.a = tempAlpha2;
			next.color = nextColor;
			Color preColor = pre.color;
			preColor.a = tempAlpha2;
			pre.color = preColor;
			Color closeColor = close.color;
			closeColor.a = tempAlpha2;
			close.color = closeColor;
		}
		if(visible==0){
			Color firstColor = dialogueS[0].color;
			firstColor.a = 0.5f;
			dialogueS[0].color = firstColor;

			for(int i=1; i<dialogueCounter; i++){
				Color tempColor = dialogueS[i].color;
				tempColor.a = 0;
				dialogueS[i].color = tempColor;
			}
			
			float tempAlpha3 = 0.5f;
			Color nextColor = next.color;
			nextColor.a = tempAlpha3;
			next.color = nextColor;
			Color closeColor = close.color;
			closeColor.a = tempAlpha3;
			close.color = closeColor;
			
			flag = 0;
		}
	}
}
