/*
 * Empty behaviour on the chased cars and bad guy; tests read its enabled flag.
 */
using UnityEngine;

public class CharterScript : MonoBehaviour {
}
