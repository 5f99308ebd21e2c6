/*
 * Animator state behaviour whose state-enter callback does nothing when a state begins.
 */
using UnityEngine;

public class GraphicsAnimator : StateMachineBehaviour {

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
	}

}
