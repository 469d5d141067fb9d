// Stand-in for the player's XEngine library.
using System;

namespace XEngine
{
	public class RemoteClass : MarshalByRefObject
	{
		public string Message
		{
			set { Console.WriteLine("Playing " + value); }
		}
	}
}
