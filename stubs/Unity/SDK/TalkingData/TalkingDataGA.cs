// Stand-in for TalkingData's Java class com.tendcloud.tenddata.TalkingDataGA: records and sends nothing; the device id is
// a hash of this machine's name, so it stays the same on this machine.
using System;
using System.Security.Cryptography;
using System.Text;

namespace com.tendcloud.tenddata
{
	internal static class TalkingDataGA
	{
		public static int sPlatformType;

		public static string getDeviceId(object context)
		{
			return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant();
		}
	}
}
