// Stand-in for Master Audio's AudioEventGroup, the type ICustomEventReceiver lists; no member is used.
namespace DarkTonic.MasterAudio
{
	public class AudioEventGroup
	{
	}
}
