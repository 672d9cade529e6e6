using UnityEngine;
using UnityEngine.UI;

public class ScoreItem : MonoBehaviour {

	public Text nameText;
	public Text scoreText;
	public Text rankText;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
