/*
 * Zeroes the object's local x and y position once at start, leaving its local z unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class ZeroTooltipPosition : MonoBehaviour
{
	public virtual void Start()
	{
		Vector3 localPosition = transform.localPosition;
		localPosition.x = 0;
		transform.localPosition = localPosition;
		Vector3 localPosition2 = transform.localPosition;
		localPosition2.y = 0;
		transform.localPosition = localPosition2;
	}

	public virtual void Main()
	{
	}
}
