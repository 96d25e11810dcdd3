/*
 * Names three actions: advancing to a column, going back and exiting the game.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public enum IWM_Action {

	AdvanceToColumn = 1,
	GoBack = 2,
	ExitGame = 3,
}
