/*
 * Player messages: spawn, hit, death, revive, win-sequence start, attack start, weapon change,
 * miss, reaching the extraction point and collecting an air drop. Their payloads are fixed at
 * construction. GetPlayerMessage is the query form, and its Player is settable and stays null
 * until assigned.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;
using Joe.Battle;

namespace Joe
{
	public class PlayerSpawnedMessage : Message
	{
		public PlayerSpawnedMessage(Player player)
		{
			this.Player = player;
		}
		
		public Player Player { get; private set; }
	}

	public class PlayerHitMessage : Message
	{
		/// <summary>
		/// Enemy defaults to null, so a hit with no known source carries no enemy.
		/// </summary>
		public PlayerHitMessage(SimpleEnemy enemy = null)
		{
			this.Enemy = enemy;
		}

		public SimpleEnemy Enemy { get; private set; }
	}

	public class PlayerDeathMessage : Message
	{
		public PlayerDeathMessage()
		{
		}
	}

	public class PlayerRevivedMessage : Message
	{
		public PlayerRevivedMessage()
		{
		}
	}

	public class PlayerStartedWinSequenceMessage : Message
	{
		public PlayerStartedWinSequenceMessage()
		{
		}
	}

	public class PlayerStartedAttackMessage : Message
	{
		public PlayerStartedAttackMessage(AnimationData.AnimationAttack.AttackVariation attackVariation, ITargetable target)
		{
			this.AttackVariation = attackVariation;
			this.Target = target;
		}

		public ITargetable Target { get; private set; }
		public AnimationData.AnimationAttack.AttackVariation AttackVariation { get; private set; }
	}

	public class PlayerEquippedWeaponChangedMessage : Message
	{
		public PlayerEquippedWeaponChangedMessage(Player.Weapon weapon)
		{
			this.Weapon = weapon;
		}

		public Player.Weapon Weapon { get; private set; }
	}

	/// <summary>
	/// A payload-free notice, named without the Message suffix the others use.
	/// </summary>
	public class PlayerMiss : Message
	{
		public PlayerMiss()
		{
		}
	}

	public class PlayerReachedExtractionPointMessage : Message
	{
		public PlayerReachedExtractionPointMessage()
		{
		}
	}

	public class PlayerCollectedAirDropMessage : Message
	{
		public PlayerCollectedAirDropMessage(AirDrop airDrop)
		{
			this.AirDrop = airDrop;
		}

		public AirDrop AirDrop { get; private set; }
	}

	public class GetPlayerMessage : Message
	{
		public GetPlayerMessage()
		{
		}

		public Player Player { get; set; }
	}
}
