/*
 * Holds the cash and gold labels that the scene wires in; it has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {

	public Text cashTxt, goldTxt;
}
