/*
 * Enum categories for missions, shop items, power-ups and weapon attack patterns; members number
 * from zero.
 */
using UnityEngine;

public enum MissionType
{
	Kill,
	Shoot,
	ClearWave,
	DealDamage,
	Run,
	PickUpWeapon,
	Headshot
}

public enum ShopItemType
{
	Player,
	Weapon,
	PowerUp,
	SpecialBundle
}

public enum PowerUpType
{
	Heal,
	Immortal,
	Freeze,
}

public enum Weapon_Attack_Type
{
	Single,
	Multiple,
	Burst,
	Grenade,
	Bounce
}
