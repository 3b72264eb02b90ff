using UnityEngine;

/// <summary>
/// Each Getscore call adds five points per elapsed frame second, then returns the truncated whole
/// score.
/// </summary>
public class Score
{
    public float score;
    public int Getscore()
    {
        score += Time.deltaTime * 5f;
        return (int)score;
    }
}
