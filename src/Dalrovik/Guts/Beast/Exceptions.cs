/*
 * Exception types for the client: a plain cancellation marker, and an error that puts an ErrorCode
 * and optional extra text in its message.
 */
using System;

namespace Dalrovik.Guts.Beast
{
    public class CancelledException : Exception
    {
      
    }
    
    public class UnrecoverableError : Exception
    {
    	public UnrecoverableError(ErrorCode reason)
    	{
            this.Reason = reason;
            this.Extra = string.Empty;
    	}

        public UnrecoverableError(ErrorCode reason, string extra)
        {
            this.Reason = reason;
            this.Extra = extra;
        }

        private string Extra { get; set; }
        public ErrorCode Reason { get; internal set; }
        
        /// <summary>
        /// For example, ErrorCode.Unknown with extra "no reply" reads
        /// "Beast.UnrecoverableServerError - Unknown no reply".
        /// </summary>
        public override string Message
		{
			get
			{
                return string.Format("Beast.UnrecoverableServerError - {0} {1}", Reason.ToString(), Extra);
			}
		}
    }
}
