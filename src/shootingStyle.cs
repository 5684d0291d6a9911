using UnityEngine;

/// <summary>
/// Kinds of shooting behaviour a unit can use.
/// </summary>
public enum shootingStyle
{
		NormalShoot,
		Boomerang,
		Projectile,
		StaticFire,
		FlameThrow,
		FlameThrow_HitAndMove,
		HeadBombProjectile
}
