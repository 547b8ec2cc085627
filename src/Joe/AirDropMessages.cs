/*
 * One message per air-drop step (spawned, active, landed, destroyed), each carrying its AirDrop
 * read-only. GetAirDropStateMessage is a query form whose Distance and AirDrop stay null until
 * something sets them.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;

namespace Joe
{
	public class AirDropSpawnedMessage : Message
	{
		public AirDropSpawnedMessage(AirDrop airDrop)
		{
			this.AirDrop = airDrop;
		}

		public AirDrop AirDrop { get; private set; }
	}

	public class AirDropActiveMessage : Message
	{
		public AirDropActiveMessage(AirDrop airDrop)
		{
			this.AirDrop = airDrop;
		}

		public AirDrop AirDrop { get; private set; }
	}

	public class AirDropLandedMessage : Message
	{
		public AirDropLandedMessage(AirDrop airDrop)
		{
			this.AirDrop = airDrop;
		}

		public AirDrop AirDrop { get; private set; }
	}

	public class AirDropDestroyedMessage : Message
	{
		public AirDropDestroyedMessage(AirDrop airDrop)
		{
			this.AirDrop = airDrop;
		}

		public AirDrop AirDrop { get; private set; }
	}

	public class GetAirDropStateMessage : Message
	{
		public GetAirDropStateMessage()
		{
		}

		public float? Distance { get; set; }
		public AirDrop AirDrop { get; set; }
	}
}
