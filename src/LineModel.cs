/*
 * Plain data holder for one line segment: its two end positions, plus GameObject slots for the
 * circles at each end.
 */
using UnityEngine;

public class LineModel
{
    public UnityEngine.Vector3 leftPostion;
    public UnityEngine.Vector3 rightPostion;
    public GameObject leftCircle;
    public GameObject rightCircle;

    /// <summary>
    /// Only the positions are set here; both circle references stay null.
    /// </summary>
    public static LineModel GetLineModel(UnityEngine.Vector3 leftPosition, UnityEngine.Vector3 rightPosition)
    {
        return new LineModel { leftPostion = leftPosition, rightPostion = rightPosition };
    }
}
