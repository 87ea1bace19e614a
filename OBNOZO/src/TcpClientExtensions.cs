/*
 * Checks whether a TcpClient still has a live connection by polling its socket for readability and
 * then peeking one byte.
 */
using System.Net.Sockets;

/// <summary>
/// Connection helpers for <see cref="TcpClient"/>
/// </summary>
internal static class TcpClientExtensions
{
	/// <summary>
	/// Determines whether a TcpClient is still connected
	/// </summary>
	/// <param name="tcp"></param>
	/// <returns></returns>
	public static bool IsSocketConnected(this TcpClient tcp)
	{
		try
		{
			if (tcp != null && tcp.Client != null && tcp.Client.Connected)
			{
				// Detect if client disconnected
				if (tcp.Client.Poll(0, SelectMode.SelectRead))
				{
					byte[] buff = new byte[1];
					if (tcp.Client.Receive(buff, SocketFlags.Peek) == 0)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
				else
				{
					return true;
				}
			}
			else
			{
				return false;
			}
		}
		catch
		{
			// Any socket error counts as disconnected.
			return false;
		}
	}
}
