namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// The immutable part of a request: the service it goes to.
	/// </summary>
	public sealed class ServiceRequest
	{
		public ServiceRequest(string serviceName)
		{
			this.ServiceName = serviceName;
		}

		public string ServiceName { get; private set; }
	}
}
