// Stand-in for the FPS Graph asset: a component that can be switched on and off; it draws nothing.
using UnityEngine;

public class FPSGraphC : MonoBehaviour { }
