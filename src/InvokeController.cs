/*
 * Runs queued actions once their time has passed. AddInvokeModel appends a model, and each frame
 * Update invokes the first due model in list order and then removes it, so at most one action runs
 * per frame; removal waits until after the loop because the list can't change while it is being
 * enumerated.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class InvokeController : MonoBehaviour {
    List<CustomInvokeModel> waitingRunList;
    // Use this for initialization
    void Start () {
        waitingRunList = new List<CustomInvokeModel>();
    }
	
	// Update is called once per frame
	void Update () {
        CustomInvokeModel dueModel = null;
        foreach(CustomInvokeModel invokeModel in waitingRunList)
        {
            // runTime is compared with Time.time, so callers pass an absolute time such as
            // Time.time plus a delay.
            if(Time.time > invokeModel.runTime)
            {
                invokeModel.action.Invoke();
                dueModel = invokeModel;
                break;
            }
        }
        if (dueModel != null)
        {
            waitingRunList.Remove(dueModel);
        }
	}

    public void AddInvokeModel(CustomInvokeModel model)
    {
        waitingRunList.Add(model);
    }

    public class CustomInvokeModel
    {
        public float runTime;
        public Action action;

        public CustomInvokeModel(float runTime, Action action)
        {
            this.runTime = runTime;
            this.action = action;
        }
    }
}
