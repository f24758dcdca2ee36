/*
 * Unity component that holds a material set in the inspector and a private LineRenderer slot.
 */
using UnityEngine;

public class LineController : MonoBehaviour
{
    public Material mat;
    private LineRenderer line;

    void Start()
    {
    }

    void Update()
    {

    }

    private void DrawSquareFunc()
    {

    }
}
