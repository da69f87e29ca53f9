/*
 * Drives the tunnel Animator's "Speed" parameter and passes car changes on to SelectLevelUi.
 * FncPlayAnimation opens the tunnel and starts ramping the speed up from AnimMinSpeed toward
 * AnimMaxSpeed in Update. FncChangeCar closes it and switches the ramp to run back down.
 * FncChangeCarStates stops the ramp, leaving the speed where it is.
 */
using UnityEngine;

public class BaseTunnel : MonoBehaviour {
	
	SelectLevelUi SelectLevelUiScript;
	Animator animator;
	public float AnimPlaySpeed = 2f;
	public float AnimMinSpeed = 1f;
	public float AnimMaxSpeed = 3f;
	bool ChangeSpeed;
	bool IsSpeedChange;
	float AnimTransitionSpeed;
	int numberOfFrames;

	// Use this for initialization
	void Awake () {
		SelectLevelUiScript = GameObject.Find ("GameController").GetComponent<SelectLevelUi> ();
		animator = GetComponent<Animator> ();
		animator.SetFloat ("Speed", AnimPlaySpeed);
		// The step per second equals the whole range, so a full ramp takes about one second: with
		// 1 and 3 the speed moves 2 per second and snaps after about 0.9 s.
		AnimTransitionSpeed = AnimMaxSpeed - AnimMinSpeed;
	}
	
	// Update is called once per frame
	void Update () {
		if (ChangeSpeed) {
			numberOfFrames++;
			if (IsSpeedChange) {
				AnimPlaySpeed = Mathf.MoveTowards (AnimPlaySpeed, AnimMaxSpeed, AnimTransitionSpeed * Time.deltaTime);
				// Snaps to the target once within 0.2 of it, so the ramp ends there instead of
				// easing the last bit.
				if (AnimPlaySpeed > AnimMaxSpeed - 0.2f) {
					AnimPlaySpeed = AnimMaxSpeed;
				}
				animator.SetFloat ("Speed", AnimPlaySpeed);
			} else {
				AnimPlaySpeed = Mathf.MoveTowards (AnimPlaySpeed, AnimMinSpeed, AnimTransitionSpeed * Time.deltaTime);
				if (AnimPlaySpeed < AnimMinSpeed + 0.2f) {
					AnimPlaySpeed = AnimMinSpeed;
				}
				animator.SetFloat ("Speed", AnimPlaySpeed);
			}
		}
	}

	public void FncChangeCar() {
		SelectLevelUiScript.FncChangeCar ();
		animator.SetBool ("Open", false);
		// Ramping keeps running but now heads down toward AnimMinSpeed.
		IsSpeedChange = false;
	}

	public void FncChangeCarStates() {
		SelectLevelUiScript.FncChangeCarStates ();
		ChangeSpeed = false;
	}

	public void FncPlayAnimation() {
		ChangeSpeed = true;
		IsSpeedChange = true;
		animator.SetBool ("Open", true);
		AnimPlaySpeed = AnimMinSpeed;
		AnimTransitionSpeed = AnimMaxSpeed - AnimMinSpeed;

	}
}
