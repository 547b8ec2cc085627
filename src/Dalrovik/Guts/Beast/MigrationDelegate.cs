using System.Collections.Generic;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Turns the actions still pending from an older client version into ones this version sends.
	/// </summary>
	public delegate List<Action> MigrationDelegate(ClientVersion fromVersion, List<Action> pendingActions);
}
