using UnityEngine;

/// <summary>
/// Holds only the dialogue state counter that the other scripts read and set; its lines are not in
/// the code.
/// </summary>
public class PoliceTalking3 : MonoBehaviour {

	public int policeNumber;
}
