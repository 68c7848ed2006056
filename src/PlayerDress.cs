using UnityEngine;

/// <summary>
/// Puts on the look chosen in MenuController: the Dress meshes of the saved PlayerIndex.
/// </summary>
public class PlayerDress : MonoBehaviour {

	public int PlayerIndex;
	public Dress dress;

	public SkinnedMeshRenderer headRender;
	public SkinnedMeshRenderer leftRender;
	public SkinnedMeshRenderer rightRender;
	public SkinnedMeshRenderer bodyRender;

	void Start () {
		PlayerIndex = PlayerPrefs.GetInt ("PlayerIndex");
		headRender.sharedMesh = dress.headMeshArray [PlayerIndex];
		leftRender.sharedMesh = dress.leftMeshArray [PlayerIndex];
		rightRender.sharedMesh = dress.rightMeshArray [PlayerIndex];
		bodyRender.sharedMesh = dress.bodyMeshArray [PlayerIndex];
	}
}
