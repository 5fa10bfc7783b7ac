// Stand-in for Master Audio's AudioEventGroup, which ICustomEventReceiver only names.
namespace DarkTonic.MasterAudio
{
	public class AudioEventGroup
	{
	}
}
