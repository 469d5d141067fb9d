// Stand-in for the music player: serves RemoteClass until its input ends.
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using XEngine;

namespace Player
{
	class Program
	{
		static void Main()
		{
			System.Threading.Thread.Sleep(1000);
			ChannelServices.RegisterChannel(new IpcServerChannel(Channel.Name), false);
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteClass), Channel.Name, WellKnownObjectMode.Singleton);
			System.Console.ReadLine();
		}
	}
}
