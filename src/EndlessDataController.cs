/*
 * Lazily creates and returns one shared EndlessDataController instance through GetObject; it holds
 * no other data.
 */
using UnityEngine;

public class EndlessDataController
{
    private static EndlessDataController endlessDataController = null;

    public EndlessDataController()
    {
    }

    public static EndlessDataController GetObject()
    {
        if (endlessDataController == null)
        {
            endlessDataController = new EndlessDataController();
        }
        return endlessDataController;
    }
}
