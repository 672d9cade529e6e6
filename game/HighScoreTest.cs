/*
 * Fills a fixed set of pre-placed score rows from the list returned by
 * HighScoreManager._instance.GetHighScore(): every row is hidden first, then one row per score is
 * shown and given a rank, name and score. The other members build flat-colored textures and GUI
 * styles for immediate-mode drawing, but OnGUI is empty, so nothing here draws with them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class HighScoreTest : MonoBehaviour
{
    List<Scores> highscore;
    string name = "";
    string score = "";
    GUIStyle currentStyle = null;
    public Font boldFont;
    public Font regularFont;

    public GameObject scrollRectObj;

    public RectTransform scrollRect;

    private static Texture2D _staticRectTexture;
    private static GUIStyle _staticRectStyle;

    public GameObject prefab;

    /// <summary>
    /// Rows are filled in list order, so this list needs at least as many entries as there are
    /// scores.
    /// </summary>
    public List<GameObject> scoreItems;

    /// <summary>
    /// Counts the rows filled so far; it is both the index of the next row and, plus one, the rank
    /// shown, e.g. the third score goes into row 2 with rank 3.
    /// </summary>
    public int numScores = 0;

    // Use this for initialization
    void Start()
    {
        highscore = HighScoreManager._instance.GetHighScore();

        // Hiding every row first means any row beyond the number of scores stays hidden.
        foreach (GameObject go in scoreItems)
        {
            go.SetActive(false);
        }
        foreach (Scores s in highscore)
        {
            GameObject newScoreItem = scoreItems[numScores].gameObject;
            ScoreItem scoreItem = newScoreItem.GetComponent<ScoreItem>();
            newScoreItem.SetActive(true);

            scoreItem.rankText.text = (numScores + 1).ToString();
            scoreItem.nameText.text = s.name;
            scoreItem.scoreText.text = s.score.ToString();
            numScores++;
        }
    }
    
    void OnGUI()
    {
    }
    void InitStyles()
    {
        if (currentStyle == null)
        {
            currentStyle = new GUIStyle(GUI.skin.box);
            currentStyle.normal.background = MakeTex(2, 2, new Color(0f, 1f, 0f, 0.5f));
        }
    }

    private Texture2D MakeTex(int width, int height, Color col)
    {
        Color[] pix = new Color[width * height];
        for (int i = 0; i < pix.Length; ++i)
        {
            pix[i] = col;
        }
        Texture2D result = new Texture2D(width, height);
        result.SetPixels(pix);
        result.Apply();
        return result;
    }

    public static void GUIDrawRect(Rect position, Color color)
    {
        // The 1x1 texture and its style are static and created once, then recolored on each call,
        // so every caller shares one texture.
        if (_staticRectTexture == null)
        {
            _staticRectTexture = new Texture2D(1, 1);
        }

        if (_staticRectStyle == null)
        {
            _staticRectStyle = new GUIStyle();
        }

        // Apply uploads the changed pixel; without it the box keeps the color from the previous
        // call.
        _staticRectTexture.SetPixel(0, 0, color);
        _staticRectTexture.Apply();

        _staticRectStyle.normal.background = _staticRectTexture;

        GUI.Box(position, GUIContent.none, _staticRectStyle);
    }
}
