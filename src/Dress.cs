/*
 * Holds four public mesh arrays, for head, left, right and body.
 */
using UnityEngine;

public class Dress : MonoBehaviour {

		public Mesh[] headMeshArray;

		public Mesh[] leftMeshArray;

		public Mesh[] rightMeshArray;

		public Mesh[] bodyMeshArray;
}
