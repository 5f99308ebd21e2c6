/*
 * Declares a MonoBehaviour with no fields or methods, so attaching it adds no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingAnim : MonoBehaviour {
    


}
