// Stand-in for the camera follow asset (not the asset itself): an empty component, since the game
// only switches it off.
using UnityEngine;

public class RMCSmoothFollow : MonoBehaviour
{
}
