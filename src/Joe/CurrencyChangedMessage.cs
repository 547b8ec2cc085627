/*
 * A payload-free notice that currency changed, saying neither which currency nor by how much.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Messages;

namespace Joe
{
	public class CurrencyChangedMessage : Message
	{
		public CurrencyChangedMessage()
		{
		}
	}
}
