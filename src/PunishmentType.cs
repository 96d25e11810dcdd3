/*
 * Enumerates seventeen penalties, numbered one to seventeen. Some make enemies stronger; the rest
 * withhold healing, loot, merchants, chests, resistances or level-up vials. No member is zero, so
 * a default-initialised field holds none of them.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public enum PunishmentType {

	EnemiesAttackTwiceAsFast = 1,
	EnemiesDealDoubleDamage = 2,
	HealthRegenIsNulled = 3,
	ItemRaritiesForcedToBasic = 4,
	NoAntiStunPotions = 5,
	NoHealingPotions = 6,
	NoCoinsFromSlainEnemies = 7,
	NoHealingFromLadyTallowmere = 8,
	NoHealthGlobesFromSlainEnemies = 9,
	NoHeartsFromSlainEnemies = 10,
	NoMerchants = 11,
	NoTreasureChests = 12,
	ResistancesAreNulled = 13,
	RoomsContainDoubleEnemies = 14,
	NoRedLevelUpVials = 15,
	NoGreenLevelUpVials = 16,
	NoPurpleLevelUpVials = 17,
}
