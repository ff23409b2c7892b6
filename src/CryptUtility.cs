using System;
using System.Security.Cryptography;
using System.Text;

public static class CryptUtility
{
	/// <summary>
	/// An int from the MD5 of the text's UTF-8 bytes: one text always gives one number.
	/// </summary>
	public static int Md5IntByString(string text)
	{
		return BitConverter.ToInt32(MD5.HashData(Encoding.UTF8.GetBytes(text)), 0);
	}
}
