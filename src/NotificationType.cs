/*
 * Lists five notification kinds, from quests and buffs to developer console messages.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public enum NotificationType {

	Quest = 1,
	Buff = 2,
	Debuff = 3,
	LevelUpMessage = 4,
	DevConsoleMessage = 5,
}
