/*
 * Enemy and camera-shake messages. The hit, death, destroyed, attack-region and non-target notices
 * carry the SimpleEnemy involved. Hits add the attack variation, and region entries add the
 * PlayerAttackRegion. ApplyCameraShakeMessage passes a DefaultData shake setting, and every
 * payload is read-only after construction.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;

namespace Joe
{
	public class ApplyCameraShakeMessage : Message
	{
		public ApplyCameraShakeMessage(DefaultData.Camera.Shake cameraShake)
		{
			this.CameraShake = cameraShake;
		}

		public DefaultData.Camera.Shake CameraShake { get; private set; }
	}

	public class EnemyHitMessage : Message
	{
		public EnemyHitMessage(SimpleEnemy enemy, AnimationData.AnimationAttack.AttackVariation attackVariation)
		{
			this.Enemy = enemy;
			this.AttackVariation = attackVariation;
		}

		public SimpleEnemy Enemy { get; private set; }
		public AnimationData.AnimationAttack.AttackVariation AttackVariation { get; private set; }
	}

	public class EnemyDeathMessage : Message
	{
		public EnemyDeathMessage(SimpleEnemy enemy)
		{
			this.Enemy = enemy;
		}

		public SimpleEnemy Enemy { get; private set; }
	}

	public class EnemyDestroyedMessage : Message
	{
		public EnemyDestroyedMessage(SimpleEnemy enemy)
		{
			this.Enemy = enemy;
		}

		public SimpleEnemy Enemy { get; private set; }
	}

	public class EnemyEnteredPlayerAttackRegionMessage : Message
	{
		/// <summary>
		/// The constructor takes the region first and the enemy second.
		/// </summary>
		public EnemyEnteredPlayerAttackRegionMessage(PlayerAttackRegion attackRegion, SimpleEnemy enemy)
		{
			this.AttackRegion = attackRegion;
			this.Enemy = enemy;
		}

		public SimpleEnemy Enemy { get; private set; }
		public PlayerAttackRegion AttackRegion { get; private set; }
	}

	public class EnemyBecameNonTargetMessage : Message
	{
		public EnemyBecameNonTargetMessage(SimpleEnemy enemy)
		{
			this.Enemy = enemy;
		}

		public SimpleEnemy Enemy { get; private set; }
	}
}
