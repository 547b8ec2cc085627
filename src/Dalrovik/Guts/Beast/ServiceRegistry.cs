using System;
using System.Collections.Generic;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// The services a Beast can create, by id; each service's Install registers itself.
	/// </summary>
	public class ServiceRegistry
	{
		private Dictionary<string, Func<IRequestWorker, IEnvironment, IList<IAccountProvider>, Service>> factories =
			new Dictionary<string, Func<IRequestWorker, IEnvironment, IList<IAccountProvider>, Service>>();

		public void Register(string id, Func<IRequestWorker, IEnvironment, IList<IAccountProvider>, Service> factory)
		{
			this.factories[id] = factory;
		}

		/// <summary>
		/// Throws KeyNotFoundException for an id no service registered.
		/// </summary>
		public Service CreateService(string id, IRequestWorker worker, IEnvironment environment, IList<IAccountProvider> accountProviders)
		{
			return this.factories[id](worker, environment, accountProviders);
		}
	}
}
