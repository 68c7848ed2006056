/*
 * Keeps this GameObject alive when a new scene loads instead of destroying it with the old one.
 */
using UnityEngine;

public class BGmusic :MonoBehaviour {

    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
}
