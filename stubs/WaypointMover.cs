// Stand-in for the waypoint-mover script of an outside package that the game's scenes use: a
// script that moves an animal along its path while enabled, which the game's scripts turn off and on.
using UnityEngine;

public class WaypointMover : MonoBehaviour
{
}
