using UnityEngine;
using UnityEngine.SceneManagement;

public class FBLike : MonoBehaviour {
	public void likeGo()
	{
		Application.OpenURL("https://www.facebook.com/BranoviaGames/");
	}

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}
}
