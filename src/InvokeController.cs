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
        CustomInvokeModel tmpModel = null;
        foreach(CustomInvokeModel i in waitingRunList)
        {
            if(Time.time > i.runTime)
            {
                i.action.Invoke();
                tmpModel = i;
                break;
            }
        }
        if (tmpModel != null)
        {
            waitingRunList.Remove(tmpModel);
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
