/*
 * Slides a UI element vertically into its first recorded position: each start or
 * AdvanceAnimationFrame call may move it below or above the canvas, then Update eases its height
 * back.
 */
using UnityEngine;


public interface GUIAnim
{
	
	void AdvanceAnimationFrame();

}


public class TranslateAnimation : MonoBehaviour ,GUIAnim{

	Vector3 start;

	Vector3 current;


	bool isInitialized;

	public bool StartBelow;
	
	public bool StartAbove;
	
	
	int coefficient=1;
	
	float offset=300;


	// Use this for initialization
	void Start () {
			// start is captured once, so repeated restarts return to the original spot, not the
			// moved one.
			if(!isInitialized)
			{
			
			    isInitialized=true;
			start=transform.position;
			}//end if
		setting ();
		
	}
	
	void setting()
	{
			
		if (StartBelow) {
			
			transform.position=new Vector3(transform.position.x,- GetComponent<RectTransform>().rect.height/2,1);
			
		} else if (StartAbove) {
			transform.position=new Vector3(transform.position.x, FindObjectOfType<Canvas>().GetComponent<RectTransform>().rect.height,1);
			
		}
		
		offset=GetComponent<RectTransform>().rect.height*2;
		
		current = transform.position;
		if (StartBelow) {
			coefficient=-1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		{
			// Each frame closes a deltaTime-scaled fraction of the gap, so the motion slows on
			// arrival.
			current.y = Mathf.Lerp(current.y,start.y,Time.deltaTime*2);
			transform.position=current;
		}
	}
	
	public void AdvanceAnimationFrame()
	{
		Start();
	}
	
}
