/*
 * Fixed environment built from a client version, an endpoint and a logger. It also measures real
 * time between reads of CurrentDt.
 */
using System;
using UnityEngine;
using Dalrovik.Guts.Logging;

namespace Dalrovik.Guts.Beast
{
    public sealed class DefaultEnvironment : IEnvironment
	{
        private ClientVersion currentClientVersion;
        private System.Uri endpointUri;
        private ILogger logger;
        private float lastTime;
        
        public DefaultEnvironment(
            ClientVersion currentClientVersion,
            System.Uri endpointUri,
            ILogger logger)
        {
            this.currentClientVersion = currentClientVersion;
            this.endpointUri = endpointUri;
            this.logger = logger;
            this.lastTime = UnityEngine.Time.realtimeSinceStartup;
        }

        public ClientVersion CurrentClientVersion
        {
            get { return currentClientVersion; }
        }

        public Core.Version CurrentCoreClientVersion
        {
            get { return new Core.Version( currentClientVersion.Version.Major,
                                             currentClientVersion.Version.Minor,
                                               currentClientVersion.Version.Build ); }
        }

        public ILogger Logger
        {
            get { return logger; }
        }
		
		/// <summary>
		/// Reading has a side effect: each read returns the seconds since the previous read, or
		/// since construction, and moves the mark. Built at 10.0 s and read at 10.5 s and then 10.6
		/// s, it returns 0.5 and then 0.1.
		/// </summary>
		public float CurrentDt
		{
			get
			{
				float time = UnityEngine.Time.realtimeSinceStartup;
				float dt = time - lastTime;
				lastTime = time;
				return dt;
			}
		}

        public System.Uri Endpoint
		{
			get { return endpointUri; }
		}
	}
}
