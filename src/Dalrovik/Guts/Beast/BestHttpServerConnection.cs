/*
 * Sends server requests over BestHTTP to the environment's endpoint. Send wraps each request in a
 * BestHttpServerRequest, starts it and returns it as the response to poll, and Stop blocks any
 * further sends.
 */
using UnityEngine;
using BestHTTP;
using Dalrovik.Platform.Coroutines;
using Dalrovik.Guts.Logging;
using System;

namespace Dalrovik.Guts.Beast
{
    public sealed class BestHttpServerConnection : IServerConnection
    {
		private ILogger logger;
        private System.Uri endpoint;
        bool done;

        public BestHttpServerConnection(IEnvironment environ)
        {
			this.logger = environ.Logger;
            this.endpoint = environ.Endpoint;
        }
        
        /// <summary>
        /// Only later Send calls are affected; requests already sent keep running.
        /// </summary>
        public void Stop()
        {
            done = true;
        }
        
        public IServerResponse Send(IServerRequest request)
        {
            if (done)
                throw new InvalidOperationException("cannot submit request when connection is killed");

            var serverRequest = new BestHttpServerRequest( request, this.endpoint, logger );
            serverRequest.Send();

            return serverRequest;
        }
    }
}
