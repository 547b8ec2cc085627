// Stand-in for the Thrift runtime's Thrift.TProcessor: the server side of a service, one message per call.
using Thrift.Protocol;

namespace Thrift
{
	public interface TProcessor
	{
		bool Process(TProtocol iprot, TProtocol oprot);
	}
}
