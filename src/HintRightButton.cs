/*
 * While enabled, moves the child RightImageObj/Image from x = -10 to x = 10 over 0.5 s in an
 * endless loop.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class HintRightButton : MonoBehaviour {

	//TWEEN
	DG.Tweening.Tweener tween;

	void OnEnable () {
		GameObject rightImageObj = gameObject.transform.FindChild("RightImageObj/Image").gameObject;
		// Resetting the start position on each enable makes every run begin from the same place.
		rightImageObj.transform.localPosition = new Vector3(
			-10.0f,0.0f,0.0f);
		tween = rightImageObj.transform.DOLocalMoveX(10.0f,
		                                             0.5f,
		                                             false).SetLoops(-1);
	}
	
	void OnDisable () {
		// Killing the endless tween stops a second one from stacking on it after re-enabling.
		tween.Kill ();
	}
}
