/*
 * Lets a menu cycle through character looks. It swaps the shared meshes of four
 * SkinnedMeshRenderers to the same index in four parallel arrays, then stores the chosen index in
 * PlayerPrefs and loads scene 3. The object survives scene loads and exposes itself through
 * _instance.
 */
using UnityEngine;


public class MenuController : MonoBehaviour {

	public Mesh[] headMeshArray;
	public Mesh[] leftMeshArray;
	public Mesh[] rightMeshArray;
	public Mesh[] bodyMeshArray;
	public static MenuController _instance;

	public int PlayerIndex;

	public SkinnedMeshRenderer headRender;
	public SkinnedMeshRenderer leftRender;
	public SkinnedMeshRenderer rightRender;
	public SkinnedMeshRenderer bodyRender;
	
	public AudioPlay click;
	public AudioPlay start;

	void Awake(){
		_instance = this;
	}

	// Use this for initialization
	void Start () {
	
		DontDestroyOnLoad (this.gameObject);
	
	}

	public void OnPlayerNext(){
	
		PlayerIndex++;
		// The index wraps on headMeshArray's length, so the other arrays need at least as many
		// entries. With 3 meshes, index 2 becomes 3 and wraps to 0.
		PlayerIndex %= headMeshArray.Length;
		headRender.sharedMesh = headMeshArray [PlayerIndex];
		leftRender.sharedMesh = leftMeshArray [PlayerIndex];
		rightRender.sharedMesh = rightMeshArray [PlayerIndex];
		bodyRender.sharedMesh = bodyMeshArray [PlayerIndex];
	
	}

	public void OnPlayerBehand(){
	
		PlayerIndex--;
		PlayerIndex %= headMeshArray.Length;
		// C# % keeps the sign of the left operand, so with 3 meshes index 0 becomes -1, stays -1,
		// and is set here to 2.
		if (PlayerIndex < 0) {
			PlayerIndex = headMeshArray.Length-1;		
		}
		headRender.sharedMesh = headMeshArray [PlayerIndex];
		leftRender.sharedMesh = leftMeshArray [PlayerIndex];
		rightRender.sharedMesh = rightMeshArray [PlayerIndex];
		bodyRender.sharedMesh = bodyMeshArray [PlayerIndex];
	
	}

	private void Save(){
	
		PlayerPrefs.SetInt ("PlayerIndex", PlayerIndex);
	
	}

	public void OnPlayer(){
	
		// Save runs before the load so the next scene can read PlayerIndex from PlayerPrefs.
		Save ();
		Application.LoadLevel (3);
	
	}
	
	public void ClickAudioPlay() {
		click.AudioPlaying ();
	}

	public void StartAudioPlay() {
		start.AudioPlaying ();
	}

}
