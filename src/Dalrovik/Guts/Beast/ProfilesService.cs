using Dalrovik.Guts.Beast.Core;
using Dalrovik.Guts.Beast.Profiles;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Calls of the profiles service.
	/// </summary>
	public class ProfilesService : Service
	{
		public static string Id()
		{
			return "profiles";
		}

		public static void Install(ServiceRegistry registry)
		{
			registry.Register(Id(), (worker, environment, accountProviders) => new ProfilesService(worker));
		}

		public ProfilesService(IRequestWorker worker) : base(Id(), worker)
		{
		}

		/// <summary>
		/// One page of the profiles that reference objectRef, from cursor (null for the first page).
		/// </summary>
		public IReturnRoutine<ScanProfilesResponse> ScanProfiles(int pageSize, byte[] cursor, ServiceObjectRef objectRef)
		{
			var request = NewRequest();
			var client = new ProfileService.Client(request.ReadProtocol, request.WriteProtocol);
			client.send_ScanProfiles(null, null, pageSize, cursor, objectRef);
			return Submit(request, client.recv_ScanProfiles);
		}
	}
}
