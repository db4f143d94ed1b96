using System;
using System.Net;

namespace Jalnetia.Networking
{
	/// <summary>
	/// Utilities for finding IP address and related.
	/// </summary>
	public class NetUtilities
	{
		/// <summary>
		/// Find the preferred IP address for the current user
		/// </summary>
		/// <param name="localPreference">
		/// <c>true</c> if local address preferred.
		/// </param>
		/// <exception cref="System.Net.Dns.GetHostName">
		/// May be thrown by GetHostName
		/// </exception>
		/// <exception cref="System.Net.Dns.GetHostEntry">
		/// May be thrown by GetHostEntry
		/// </exception>
		/// <returns>
		/// Returns the prefered IPAddress or <c>null</c> if none can be found
		/// </returns>
		public static IPAddress FindIPAddress(bool localPreference)
		{
			// Uses every address registered for this machine's host name.
			return FindIPAddress(Dns.GetHostEntry(Dns.GetHostName()), localPreference);
		}

		/// <summary>
		/// Find the preferred IP address for the current user
		/// </summary>
		/// <param name="host">
		/// A host entry
		/// </param>
		/// <param name="localPreference">
		/// <c>true</c> if local address preferred.
		/// </param>
		/// <exception cref="System.ArgumentNullException">
		/// If the host object is <c>null</c>
		/// </exception>
		/// <returns>
		/// Returns the prefered IPAddress or <c>null</c> if none can be found
		/// </returns>
		public static IPAddress FindIPAddress(IPHostEntry host, bool localPreference)
		{
			if(host == null)
				throw new System.ArgumentNullException("host");

            // With a single address there is nothing to choose, so it is returned whatever
            // localPreference says.
            if (host.AddressList.Length == 1)
            {
                return host.AddressList[0];
            }
		    // Returns the first address whose private or public status matches the preference, in
		    // the order DNS listed them.
		    foreach (IPAddress adr in host.AddressList)
			{
				bool isLocal = IsLocal(adr);
				if(isLocal && localPreference)
					return adr;
				else if(!isLocal && !localPreference)
					return adr;
			}

			// If no address matches the preference, falls back to the first one. An empty
			// AddressList throws here.
			return host.AddressList[0];
		}

		/// <summary>
		/// Tests if the address is local or not
		/// </summary>
		/// <param name="address">
		/// The ip address to test
		/// </param>
		/// <returns>
		/// <c>true</c> if the address is a local address
		/// </returns>
		public static bool IsLocal(IPAddress address)
		{
			if(address == null)
				throw new ArgumentNullException("address");

			byte[] data = address.GetAddressBytes();
            if (data[0] == 10 ||

                (data[0] == 192 && data[1] == 168) ||
                (data[0] == 172 && (data[1] >= 16 && data[1] <= 31)))
            {
                return true;
			}
		    return false;
		}
	}
}
