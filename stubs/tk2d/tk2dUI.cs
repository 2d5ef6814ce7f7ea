// Stand-in for 2D Toolkit's UI parts: scrollable area, UI item and button, and the demo controller
// base. A tap on the object (the host's) is their click.
using System;
using UnityEngine;

public class tk2dUIBaseDemoController : MonoBehaviour { }

public class tk2dUIScrollableArea : MonoBehaviour
{
	GameObject content;
	public float ContentLength;

	// A blank child named Content when the scene gives none.
	public GameObject contentContainer
	{
		get
		{
			if (content == null)
			{
				content = new GameObject("Content");
				content.transform.parent = transform;
			}
			return content;
		}
		set { content = value; }
	}
}

public class tk2dUIItem : MonoBehaviour
{
	public bool isHoverEnabled;
	public GameObject sendMessageTarget;
	bool childOfAnotherItem;

	public event Action<tk2dUIItem> OnClickUIItem;

	public void InternalSetIsChildOfAnotherUIItem(bool state)
	{
		childOfAnotherItem = state;
	}

	internal override void Clicked()
	{
		if (OnClickUIItem != null)
			OnClickUIItem(this);
	}
}

public class tk2dButton : MonoBehaviour
{
	public Camera viewCamera;
	public GameObject targetObject;
	public string messageNameTU;

	internal override void Clicked()
	{
		if (targetObject != null && !string.IsNullOrEmpty(messageNameTU))
			targetObject.SendMessage(messageNameTU);
	}
}
