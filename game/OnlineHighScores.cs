/*
 * Fills a fixed set of score rows from an online top-scores reply. Start hides every row and then
 * starts GetOnlineScores. That method splits the reply text into entries on "_" and each entry
 * into a name and a score on ".". It then shows one row per entry with a 1-based rank.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using System;

public class OnlineHighScores : MonoBehaviour {
	public int numScores = 0;
	public GameObject prefab;
	public List<GameObject> scoreItems;

	// Use this for initialization
	void Start () {
		foreach(GameObject eachScoreItem in scoreItems)
		{
			eachScoreItem.SetActive(false);
		}

		StartCoroutine(GetOnlineScores());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator GetOnlineScores()
	{
		string tempUrl = "https://game-server.example/TopScoresUnity.php";

		UnityWebRequest www = UnityWebRequest.Get(tempUrl);
		yield return www.Send();

		// On a network or HTTP error every row stays hidden.
		if (www.isNetworkError || www.isHttpError)
		{
			Debug.Log(www.error);
		}
		else
		{
			Debug.Log(www.downloadHandler.text);
			string resultString = www.downloadHandler.text;
			string[] resultArray = resultString.Split(char.Parse("_"));

			foreach(string tempString in resultArray)
			{
				// Pieces of four characters or fewer are skipped. For example, "amy.120_bo.95_"
				// gives rank 1 amy 120 and rank 2 bo 95, and the empty piece after the last "_" is
				// dropped.
				if (tempString.Length > 4)
				{
					Debug.Log("tempString: " + tempString);
					string[] splitStrings = tempString.Split(char.Parse("."));
					Debug.Log("splitStrings: " + splitStrings);
					string nameString = splitStrings[0];
					string scoreString = splitStrings[1];
					// numScores counts the rows shown so far, so it gives both the rank and the
					// next row index. It only advances for accepted entries, so skipped pieces
					// leave no gaps.
					string rankString = (numScores + 1).ToString();

					GameObject tempScoreObj = scoreItems[numScores].gameObject;
					ScoreItem tempScoreItem = tempScoreObj.GetComponent<ScoreItem>();
					tempScoreObj.SetActive(true);
					tempScoreItem.rankText.text = rankString;
					tempScoreItem.nameText.text = nameString;
					tempScoreItem.scoreText.text = scoreString;

					numScores++;
				}
			}
		}
		www.Dispose();
	}
}
