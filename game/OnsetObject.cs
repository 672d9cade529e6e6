/*
 * Makes onset buttons act as one radio group. Pressing one clears onsetPressed on every tagged
 * onset, copies its texts to the shared OnsetTop panel and flags the game controller. Each frame,
 * the image alpha steps 0.1 toward 0.5 when selected or toward 1 when not.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnsetObject : MonoBehaviour
{

	public bool onsetPressed = false;
	public Image onsetImage;
	public float curOpacity = 1f;

	public Text onsetText;
	public Text valueText;

	public Button onsetButton;
	public GameObject[] onsets;
	public OnsetTop onsetTop;

	public GameController gameController;

	// Use this for initialization
	void Start ()
	{
		onsetImage = this.gameObject.GetComponent<Image> ();
		onsetButton = this.gameObject.GetComponent<Button> ();
		onsetButton.onClick.AddListener (onsetSelected);

		onsets = GameObject.FindGameObjectsWithTag ("onset");
		onsetTop = GameObject.FindGameObjectWithTag ("onset_top").GetComponent<OnsetTop> ();

		gameController = GameObject.FindGameObjectWithTag ("game_controller").GetComponent<GameController> ();
	}

	public void onsetSelected ()
	{
		// Pressing the onset that is already selected does nothing.
		if (!onsetPressed) {
			foreach (GameObject onset in onsets) {
				onset.GetComponent<OnsetObject> ().onsetPressed = false;
			}
			onsetPressed = true;

			onsetTop.onsetText.text = onsetText.text;
			onsetTop.valueText.text = valueText.text;
			onsetTop.shouldShow = true;

			gameController.onsetPressed = true;
		}
	}

	void Update ()
	{
		// The alpha moves a fixed step per frame, so from 1.0 it takes about five frames to fade.
		if (onsetPressed && curOpacity > 0.5f) {
			curOpacity -= 0.1f;
			Color tmp = onsetImage.color;
			tmp.a = curOpacity;
			onsetImage.color = tmp;

		} else if (!onsetPressed && curOpacity < 1.0f) {
			curOpacity += 0.1f;
			Color tmp = onsetImage.color;
			tmp.a = curOpacity;
			onsetImage.color = tmp;
		}
	}

}
