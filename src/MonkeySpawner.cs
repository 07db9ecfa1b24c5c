/*
 * A component with no members, which Load places in the scene under its own tag.
 */
using UnityEngine;

public class MonkeySpawner : MonoBehaviour {

}
