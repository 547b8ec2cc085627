using Dalrovik.Guts.Beast.Accounts;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// One account the player logs in with: its ref, and the ref with the proof the server validates.
	/// </summary>
	public interface IAccountProvider
	{
		IReturnRoutine<AccountRef> GenerateRef();

		IReturnRoutine<AccountRefWithValidation> GenerateRefWithValidation();
	}
}
