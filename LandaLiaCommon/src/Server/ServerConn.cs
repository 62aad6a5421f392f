using System;
using System.Net;

using LandaLia.Common.Models;

namespace LandaLia.Common.Server
{
	public static class ServerConn
	{
		/// <summary>
		/// True when the back end (BaseModel.EnvironmentApiCallUrl) is on this machine.
		/// </summary>
		public static bool IsLocalIPAddress()
		{
			if (!Uri.TryCreate(BaseModel.EnvironmentApiCallUrl, UriKind.Absolute, out var uri))
				return false;
			return uri.IsLoopback || (IPAddress.TryParse(uri.Host, out var address) && IPAddress.IsLoopback(address));
		}
	}
}
