/*
 * Lists two audio channels, music and sound effects, numbered from one.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public enum AudioSourceType {

	Music = 1,
	Sfx = 2,
}
