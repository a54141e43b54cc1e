/*
 * Empty behaviour, added disabled to the walkers; tests expect the checkpoint to enable it.
 */
using UnityEngine;

public class movemwnt : MonoBehaviour {
}
