using System;
using System.Runtime.Remoting;
using XEngine;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;


namespace RemoteJukebox
{
	class Program
	{
		static void Main(string[] args)
		{
			// With no argument there is nothing to pass on.
			if (args.Length == 0)
				return;

			Process[] processes = Process.GetProcessesByName("Style Jukebox");
			if (processes.Length == 0)
			{
				Process.Start(Application.StartupPath + "\\Style Jukebox.exe");
				// The fixed wait gives a newly started player time to open its channel; too short
				// a wait makes the call throw.
				Thread.Sleep(500);
			}

			RemoteClass ipcObj = new RemoteClass();
			IpcClientChannel clientChannel = new IpcClientChannel("StyleJukeboxAppRemoteConnection", new BinaryClientFormatterSinkProvider());
			ChannelServices.RegisterChannel(clientChannel, false);
			string url = string.Format("ipc://{0}/{1}", "StyleJukeboxAppRemoteConnection", "StyleJukeboxAppRemoteConnection");

			// The IPC URL uses the same name for the port and the object URI; both must match what
			// the player registers, or the property set fails.
			ipcObj = (RemoteClass)RemotingServices.Connect(typeof(RemoteClass), url);
			try
			{
				ipcObj.Message = args[0];
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}

			Process.GetCurrentProcess().Kill();
		}
	}
}
