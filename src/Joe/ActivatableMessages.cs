/*
 * Message types for extraction points and activatable objects. In the Get… messages, Distance and
 * Flow start null and are publicly settable. State is created in the constructor and can't be
 * replaced, so it is never null.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;
using Joe.Battle;

namespace Joe
{
	public class ExtractionPointSpawnedMessage : Message
	{
		public ExtractionPointSpawnedMessage(ExtractionPoint extractionPoint)
		{
			this.ExtractionPoint = extractionPoint;
		}

		public ExtractionPoint ExtractionPoint { get; private set; }
	}

	public class GetExtractionPointStateMessage : Message
	{
		public GetExtractionPointStateMessage()
		{
		}

		/// <summary>
		/// Null means no distance has been set.
		/// </summary>
		public float? Distance { get; set; }
	}

	public class ActivatableActiveStateMessage : Message
	{
		public ActivatableActiveStateMessage()
		{
		}
	}

	public class ActivatableChangedMessage : Message
	{
		public ActivatableChangedMessage()
		{
		}
	}

	public class GetActivatableStateMessage : Message
	{
		public GetActivatableStateMessage()
		{
			this.State = new Activatable.ActivatableState();
		}

		public Activatable.ActivatableState State { get; private set; }
	}

	public class GetContinueFlowMessage : Message
	{
		public GetContinueFlowMessage(Currency cost)
		{
			this.Cost = cost;
		}

		public Currency Cost { get; private set; }
		public ContinueFlow Flow { get; set; }
	}
}
