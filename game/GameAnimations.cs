/*
 * Runs a two-phase flip of the onset and rime objects, turning them 30 degrees per frame.
 * beginRotate turns them to 90 degrees, and GameController then replaces their contents.
 * finishRotate turns them back to 0, clears both references and sets finishedRotation, which
 * RimeObject checks before accepting a selection.
 */
using UnityEngine;

public class GameAnimations : MonoBehaviour {
	public GameController gameController;

	public bool startedRotation = false;
	public bool arrivedHalfway = false;
	public bool startFinish = false;
	public bool finishedRotation = false;

	public GameObject onsetObject;
	public GameObject rimeObject;

	public float curY = 0;

	// Use this for initialization
	void Start () {
		// Starting as true lets a selection be accepted before any flip has run.
		finishedRotation = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (startedRotation)
		{
			if (curY < 90)
			{
				// From 0 the angle goes to 30, 60 and 90 over three frames. The fourth frame sees
				// 90 and hands off to GameController.
				curY += 30;
				onsetObject.transform.Rotate(0, 30, 0);
				rimeObject.transform.Rotate(0, 30, 0);
			}
			else
			{
				startedRotation = false;
				arrivedHalfway = true;
				gameController.replaceOnset(onsetObject);
				gameController.replaceRime(rimeObject);
			}
		}

		if (startFinish)
		{
			if (curY > 0)
			{
				curY -= 30;
				onsetObject.transform.Rotate(0, -30, 0);
				rimeObject.transform.Rotate(0, -30, 0);
			}
			else
			{
				startFinish = false;
				finishedRotation = true;
				onsetObject = null;
				rimeObject = null;
			}
		}
	}

	/// <summary>
	/// The reverse steps start from the current curY and stop at 0.
	/// </summary>
	public void finishRotate()
	{
		arrivedHalfway = false;
		startFinish = true;

	}

	public void beginRotate()
	{
		finishedRotation = false;
		startedRotation = true;
	}
}
