/// <summary>
/// Pairs an integer score with a name; the Serializable attribute lets Unity serialize instances.
/// </summary>
[System.Serializable]
public class Scores
{
    public int score;
    public string name;
}
