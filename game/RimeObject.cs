/*
 * Turns each rime tile into a selectable button. Selecting one clears the pressed flag on every
 * rime-tagged tile, copies this tile's texts into the shared RimeTop display and tells
 * GameController that a rime was chosen. Update fades the pressed tile towards half opacity and
 * fades the others back to full, by 0.1 per frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class RimeObject : MonoBehaviour {
	public Image rimeImage;
	public Text rimeText;
	public Text valueText;
	public Button rimeButton;
	public bool rimePressed = false;
	public float curOpacity = 1f;

	public GameObject[] rimes;
	public RimeTop rimeTop;
	public GameController gameController;

	// Use this for initialization
	void Start () {
		rimeImage = this.gameObject.GetComponent<Image>();
		rimeButton = this.gameObject.GetComponent<Button>();
		rimeButton.onClick.AddListener(rimeSelected);

		// The tagged tiles are looked up once at Start, so tiles created later are not in rimes.
		rimes = GameObject.FindGameObjectsWithTag("rime");
		rimeTop = GameObject.FindGameObjectWithTag("rime_top").GetComponent<RimeTop>();
		gameController = GameObject.FindGameObjectWithTag("game_controller").GetComponent<GameController>();

	}
	
	public void rimeSelected()
	{
		// A click does nothing while a flip animation is running or while this tile is already
		// pressed.
		if (!rimePressed && gameController.gameAnimations.finishedRotation)
		{
			foreach(GameObject eachRime in rimes)
			{
				// Every tile, including this one, is cleared before this one is set, so at most
				// one tile stays pressed.
				eachRime.GetComponent<RimeObject>().rimePressed = false;
			}


			rimePressed = true;
			rimeTop.rimeText.text = rimeText.text;
			rimeTop.valueText.text = valueText.text;
			rimeTop.shouldShow = true;

			gameController.rimePressed = true;
		}
	}

	// Update is called once per frame
	void Update () {
		

		if (rimePressed && curOpacity > 0.5f)
		{
			// At 0.1 per frame, a fade from 1 down to about 0.5 takes five frames, and the way
			// back takes as many.
			curOpacity -= 0.1f;


			Color tempRimeImageColor = rimeImage.color;
			tempRimeImageColor.a = curOpacity;
			rimeImage.color = tempRimeImageColor;
		}
		else if (!rimePressed && curOpacity < 1f)
		{
			curOpacity += 0.1f;

			Color tempRimeImageColor = rimeImage.color;
			tempRimeImageColor.a = curOpacity;
			rimeImage.color = tempRimeImageColor;
		}
	}
}
