// Stand-in for the MD5Core plug-in: hands on to .NET's MD5.
public static class MD5Core
{
	public static byte[] GetHash(byte[] input) { return System.Security.Cryptography.MD5.HashData(input); }
}
