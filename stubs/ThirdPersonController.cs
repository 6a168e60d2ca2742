// Stand-in for the third-person controller script of an outside package that the game's scenes
// use: the player's control, which the game's scripts turn off, and its static key.
using UnityEngine;

public class ThirdPersonController : MonoBehaviour
{
	public static bool key;
}
