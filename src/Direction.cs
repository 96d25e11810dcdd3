/*
 * Names two vertical directions, up and down, numbered from one.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public enum Direction {

	Up = 1,
	Down = 2,
}
