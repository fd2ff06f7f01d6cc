/*
 * Places the camera on movePath and lookTarget on lookPath at one shared fraction, then turns the
 * camera toward the lookPath point. While animating, the fraction comes from the FSM each frame;
 * otherwise the slider or SetPercentage sets it. The paths are reapplied only when the value
 * changes.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	public Transform[] movePath;
	public Transform[] lookPath;
	public Transform lookTarget;
	float oldPercentage;
	public float percentage;
	public PlayMakerFSM fsm;
	public bool showSlider = true;
	
	bool animate = true;
	
	void OnGUI() {
		if(showSlider){
			// The slider runs from 1 at the top to 0 at the bottom.
			percentage = GUI.VerticalSlider(new Rect(Screen.width-20, 20,15, Screen.height-40), percentage, 1,0);
			GUI.TextArea(new Rect(Screen.width-70, Screen.height-40, 50,20), percentage+"");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(animate){
			// This overwrites any slider or SetPercentage value until StopAnimate is called.
			percentage = fsm.FsmVariables.GetFsmFloat("percentage").Value;
		}
		if(oldPercentage != percentage){
			iTween.PutOnPath(gameObject, movePath, percentage);
			iTween.PutOnPath(lookTarget, lookPath, percentage);
			transform.LookAt( iTween.PointOnPath( lookPath, percentage ) );
			oldPercentage = percentage;
		}
	}
	
	public void SetPercentage(float p){
		percentage = Mathf.Clamp01(p);
	}
	
	public void StopAnimate(){
		animate = false;
	}
	
	public void StartAnimate(){
		animate = true;
	}
	
	void OnDrawGizmos() {
		Gizmos.color = Color.black;
		Gizmos.DrawLine(transform.position, lookTarget.position);
		iTween.PutOnPath(gameObject, movePath, percentage);
		iTween.PutOnPath(lookTarget, lookPath, percentage);
		transform.LookAt( iTween.PointOnPath( lookPath, percentage ) );
	}
}
