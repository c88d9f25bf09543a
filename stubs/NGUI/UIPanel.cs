// Stand-in for NGUI's UIPanel, the component that draws the widgets under it; the game only
// switches it on and off.
using UnityEngine;

[StandIn]
public class UIPanel : MonoBehaviour
{
}
