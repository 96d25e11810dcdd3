/*
 * Enumerates sixteen item modifier kinds, numbered one to sixteen. They cover damage, life and
 * life stealing, defence, knockback, movement, durability and find bonuses.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public enum ItemModifierType {

	MinimumDamage = 1,
	MaximumDamage = 2,
	IgnoreTargetDefence = 3,
	AttackerTakesDamage = 4,
	Knockback = 5,
	PreventMonsterHealing = 6,
	Life = 7,
	LifeRegen = 8,
	LifePointsStolenPerHit = 9,
	LifePercentageStolenPerHit = 10,
	DamageReduction = 11,
	MoveSpeed = 12,
	Indestructable = 13,
	MagicFind = 14,
	GoldFind = 15,
	ExtraDurability = 16,
}
