/*
 * Carries one POST to the server and also serves as its response. Send starts the BestHTTP request
 * with the binary payload. Step does nothing, because progress comes from BestHTTP's completion
 * callback, which marks the routine completed and fills Data, Status and Error. Kill aborts an
 * outstanding request and marks the routine killed.
 */
using System;
using UnityEngine;
using BestHTTP;
using Dalrovik.Platform.Coroutines;
using Dalrovik.Guts.Beast;
using Dalrovik.Guts.Beast.Core;
using Dalrovik.Guts.Logging;

namespace Dalrovik.Guts.Beast
{
    internal class BestHttpServerRequest : BasicRoutine, IServerResponse
    {
        private IServerRequest serverRequest;
        private System.Uri endpoint;
		private BestHTTP.HTTPRequest request;	
        private ILogger logger;

        public BestHttpServerRequest(IServerRequest serverRequest, System.Uri endpoint, ILogger logger)
        {
            this.serverRequest = serverRequest;
            this.endpoint = endpoint;
            this.logger = logger;
        }
        
        public byte[] Data
        {
            get { return responseData; }
        }
        
        public ServerResponseStatus Status
        {
            get { return responseCode; }
        }
        
        public System.Exception Error
        {
            get { return error; }
        }

        public override void Kill()
        {
            if (Done)
                return;

            if (request != null)
            {
            	request.Abort();
                request = null;
            }

            request = null;
			serverRequest = null;
			
			this.state = RoutineState.Killed;
		}
		
		byte[] responseData;
		ServerResponseStatus responseCode;
		System.Exception error;
		
		
		
		public override void Step ()
		{
			// no-op
		}
		
		/// <summary>
		/// Meant to be called once; a second call while the HTTP request is still held throws.
		/// </summary>
		internal void Send()
		{
			if (request != null)
			{
				throw new InvalidOperationException("already have outstanding request");
			}
				
			request = new HTTPRequest(this.endpoint, HTTPMethods.Post, onRequestFinished);
			// Caching is turned off so every POST reaches the server.
			request.DisableCache = true;
			
			if (serverRequest.PayloadFormat != PayloadFormat.BINARY)
			{
				throw new InvalidOperationException("non binary format not supported currently");
			}
            
            request.RawData = serverRequest.Data;
			request.Send();
			// The payload now sits in the HTTP request, so the source request is no longer held.
			serverRequest = null;
		}

		/// <summary>
		/// Runs when BestHTTP finishes. Results are recorded only while the routine is not yet
		/// done, so a callback after Kill, or a second completion, changes nothing.
		/// </summary>
		private void onRequestFinished(HTTPRequest request, HTTPResponse response)
		{
			if (!Done)
			{
                state = RoutineState.Completed;

                // A null response means no reply arrived. Status becomes NoConnection, and Error
                // holds the transport exception or, if there is none, an UnrecoverableError with
                // ErrorCode.Unknown.
                if (response == null)
				{
					// error connecting to server
					if (request.Exception != null)
					{
						logger.Debug("Beast.BestHTTPServerRequest - error connecting: {0}",
																 request.Exception.Message);
					    this.responseCode = ServerResponseStatus.NoConnection;
					    this.error = request.Exception;
					}
					else
					{
						// request died without an exception
						logger.Debug("Beast.BestHTTPServerRequest - unknown error connecting");
					    this.responseCode = ServerResponseStatus.NoConnection;
					    this.error = new UnrecoverableError( ErrorCode.Unknown, "unknown error connecting to the server" );
					} 
					request = null;
					return;
				}

				this.responseData = response.Data;

				// Only 200, 400 and 503 get their own status. Any other code, such as 404 or 500,
				// maps to InternalError, and the body is still kept in Data.
				switch(response.StatusCode)
				{
				case 200:
    				this.responseCode = ServerResponseStatus.Success;
					break;
				case 400:
    				this.responseCode = ServerResponseStatus.BadRequest;
					break;
				case 503:
    				this.responseCode = ServerResponseStatus.Unavailable;
					break;
				default:
    				this.responseCode = ServerResponseStatus.InternalError;
					break;
				}
				logger.Debug("Beast.BestHTTPServerRequest - {0} response, data length: {1}", response.StatusCode, response.Data.Length);
				request = null;
			}
		}
	}
}
