using System;
using UnityEngine;

[Serializable]
public class ZeroTooltipPosition : MonoBehaviour
{
	public virtual void Start()
	{
		int coordinate = 0;
		// localPosition returns a copy, so each edit is written back; z keeps its value.
		Vector3 localPosition = transform.localPosition;
		float newX = (localPosition.x = coordinate);
		Vector3 appliedXPosition = (transform.localPosition = localPosition);
		coordinate = 0;
		Vector3 localPosition2 = transform.localPosition;
		float newY = (localPosition2.y = coordinate);
		Vector3 appliedYPosition = (transform.localPosition = localPosition2);
	}

	public virtual void Main()
	{
	}
}
