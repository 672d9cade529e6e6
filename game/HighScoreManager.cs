using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the ten best offline scores in PlayerPrefs, best first, as one name key and one score key per
/// rank ("offline_name_0", "offline_score_0", ...). The scene's manager is reachable as _instance.
/// </summary>
public class HighScoreManager : MonoBehaviour
{
    public static HighScoreManager _instance;

    private const int maxScores = 10;

    void Awake()
    {
        _instance = this;
    }

    public List<Scores> GetHighScore()
    {
        List<Scores> highScores = new List<Scores>();
        for (int rank = 0; rank < maxScores && PlayerPrefs.HasKey("offline_score_" + rank); rank++)
        {
            Scores entry = new Scores();
            entry.name = PlayerPrefs.GetString("offline_name_" + rank);
            entry.score = PlayerPrefs.GetInt("offline_score_" + rank);
            highScores.Add(entry);
        }
        return highScores;
    }

    /// <summary>
    /// A new score goes below the equal ones already saved; the eleventh is dropped.
    /// </summary>
    public void SaveHighScore(string name, int score)
    {
        List<Scores> highScores = GetHighScore();
        int rank = 0;
        while (rank < highScores.Count && highScores[rank].score >= score)
        {
            rank++;
        }

        Scores entry = new Scores();
        entry.name = name;
        entry.score = score;
        highScores.Insert(rank, entry);

        for (int i = rank; i < highScores.Count && i < maxScores; i++)
        {
            PlayerPrefs.SetString("offline_name_" + i, highScores[i].name);
            PlayerPrefs.SetInt("offline_score_" + i, highScores[i].score);
        }
    }
}
