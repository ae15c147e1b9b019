/*
 * Declares a component with no fields or methods, so adding it has no effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class quickscopelv6 : MonoBehaviour {

}
