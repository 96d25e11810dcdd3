/*
 * Two phases a poison cloud can be in: growing or shrinking.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public enum PoisonCloudState {

	Growing = 1,
	Shrinking = 2,
}
