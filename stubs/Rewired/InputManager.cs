// Stand-in for Rewired.InputManager (Rewired input asset): the component carried by the prefab "Prefabs/Rewired Input Manager".
using UnityEngine;

namespace Rewired
{
	public class InputManager : MonoBehaviour
	{
	}
}
