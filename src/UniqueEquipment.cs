/*
 * Holds a unique item's name and three whole-number stats: movement speed and two damage
 * reductions.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public class UniqueEquipment : MonoBehaviour {

	public string uniqueName;

	public int movementSpeed;

	public int archerDamageReduction;

	public int fireMageDamageReduction;

}
