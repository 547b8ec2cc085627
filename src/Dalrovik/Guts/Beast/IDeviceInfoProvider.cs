using Dalrovik.Guts.Beast.Accounts;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// What the device tells about itself for its accounts.
	/// </summary>
	public interface IDeviceInfoProvider
	{
		/// <summary>
		/// The id of this install of the game.
		/// </summary>
		string InstallId { get; }

		AccountMetadata CreateMetadata();
	}
}
