// Stand-in for the touch-control script of an outside package that the game's scenes use: a
// script that CameraShift turns off and on.
using UnityEngine;

public class TouchController : MonoBehaviour
{
}
