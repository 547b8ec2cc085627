/*
 * Hosts one client session. Init builds a request worker from the environment and server
 * connection and adds it to a routine set. GetService creates services from the registry on first
 * use and caches them, and Update steps the routines each time it is called. Init must run before
 * GetService or Flush, since both use the worker and registry it sets. Shutdown kills all routines
 * and drops the set; after that Update does nothing, and GetService and Flush throw.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Dalrovik.Platform.Coroutines;
using Dalrovik.Guts.Beast.Accounts;


namespace Dalrovik.Guts.Beast
{
	public class Beast
	{

		private IEnvironment environment;
		private IDeviceInfoProvider deviceInfoProvider;
		private IServerConnection serverConnection;
		private List<IAccountProvider> accountProviders;
		private ServiceRegistry serviceRegistry;
		private IRequestWorker worker;
		/// <summary>
		/// Shutdown sets this to null, and IsShutdown reads that null as the shut-down flag.
		/// </summary>
		Dalrovik.Platform.Coroutines.Routines routines = new Dalrovik.Platform.Coroutines.Routines();
		Dictionary<string, Service> services = new Dictionary<string, Service>();
		bool started = false;

		internal IRequestWorker Worker
		{
			get { return worker; }
		}

		internal Routines Routines
		{
			get { return routines; }
		}

		public IEnvironment Environment { get; private set; }

		public Beast()
		{
		}

		public void Init(ServiceRegistry serviceRegistry,
			IEnvironment environment, IServerConnection serverConnection,
			IList<IAccountProvider> accountProviders)
		{
			this.Environment = environment;
			this.serverConnection = serverConnection;
			this.accountProviders = new List<IAccountProvider>(accountProviders);
			this.serviceRegistry = serviceRegistry;

			worker = new Dalrovik.Guts.Beast.Internal.RequestWorker(this.Environment, this.serverConnection);
			routines.Add(worker);
		}

		public T GetService<T>() where T : Service
		{
			ThrowIfShutdown();

			// T must declare a public static parameterless Id method that returns the service id.
			// The cache is keyed by that id, not by the type, so two types that return the same id
			// share one instance.
			var classMethodId = typeof(T).GetMethod("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).Invoke(null, null) as string;
			if (services.ContainsKey(classMethodId))
			{
				return (T)services[classMethodId];
			}

			var newServ = serviceRegistry.CreateService(classMethodId, worker, Environment, accountProviders);
			services[classMethodId] = newServ;

			return (T)newServ;
		}
		public IRoutine Flush()
		{
			ThrowIfShutdown();
			return worker.Flush();
		}

		public bool IsShutdown
		{
			get { return routines == null; }
		}

		public void Shutdown()
		{
			if (IsShutdown)
				return;

			// Killing the routines also stops the request worker that Init added.
			routines.KillAll();
			routines = null;
		}

		public void Update()
		{
			if (routines == null)
				return;

			routines.Update();
		}

		void ThrowIfShutdown()
		{
			if (IsShutdown)
			{
				throw new InvalidOperationException("cannot access a beast instance if it is shutdown");
			}
		}
	}
}
