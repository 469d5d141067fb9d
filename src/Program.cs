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
			}

			RemoteClass ipcObj;
			IpcClientChannel clientChannel = new IpcClientChannel("StyleJukeboxAppRemoteConnection", new BinaryClientFormatterSinkProvider());
			ChannelServices.RegisterChannel(clientChannel, false);
			string url = string.Format("ipc://{0}/{1}", "StyleJukeboxAppRemoteConnection", "StyleJukeboxAppRemoteConnection");

			// The IPC URL uses the same name for the port and the object URI; both must match what
			// the player registers, or the property set fails.
			ipcObj = (RemoteClass)RemotingServices.Connect(typeof(RemoteClass), url);
			// A player just started gets ten seconds to open its channel.
			for (int wait = processes.Length == 0 ? 20 : 0; ; wait--)
			{
				try
				{
					ipcObj.Message = args[0];
				}
				catch (RemotingException) when (wait > 0)
				{
					Thread.Sleep(500);
					continue;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
				break;
			}

			Process.GetCurrentProcess().Kill();
		}
	}
}
