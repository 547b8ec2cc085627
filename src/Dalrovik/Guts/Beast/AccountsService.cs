using System.Collections;
using System.Collections.Generic;
using Dalrovik.Guts.Beast.Accounts;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// The player's accounts, from the account providers, and their login with the accounts service.
	/// </summary>
	public class AccountsService : Service
	{
		private List<IAccountProvider> accountProviders;

		public static string Id()
		{
			return "accounts";
		}

		public static void Install(ServiceRegistry registry)
		{
			registry.Register(Id(), (worker, environment, accountProviders) => new AccountsService(worker, accountProviders));
		}

		public AccountsService(IRequestWorker worker, IList<IAccountProvider> accountProviders) : base(Id(), worker)
		{
			this.accountProviders = new List<IAccountProvider>(accountProviders);
		}

		/// <summary>
		/// The ref of every account provider, in their order.
		/// </summary>
		public IReturnRoutine<List<AccountRef>> GetAccountRefs()
		{
			return new MethodRoutine<List<AccountRef>>(doGetAccountRefs());
		}

		/// <summary>
		/// Logs in every provider's account; the reply's AccountRefs are the logged-in refs.
		/// </summary>
		public IReturnRoutine<AuthResponse> Login()
		{
			return new MethodRoutine<AuthResponse>(doLogin());
		}

		private IEnumerator doGetAccountRefs()
		{
			var refs = new List<AccountRef>();
			foreach (var provider in this.accountProviders)
			{
				var generate = provider.GenerateRef();
				yield return generate;
				refs.Add(generate.Return.Value);
			}
			yield return new Return<List<AccountRef>>(refs);
		}

		private IEnumerator doLogin()
		{
			var refs = new List<AccountRefWithValidation>();
			foreach (var provider in this.accountProviders)
			{
				var generate = provider.GenerateRefWithValidation();
				yield return generate;
				refs.Add(generate.Return.Value);
			}

			var request = NewRequest();
			var client = new AccountService.Client(request.ReadProtocol, request.WriteProtocol);
			client.send_Login(null, null, new LoginRequest(refs));
			var reply = Submit(request, client.recv_Login);
			yield return reply;
			yield return reply.Return;
		}
	}
}
