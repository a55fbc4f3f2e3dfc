/*
 * XORs each character of the text with the key, keeping the low 16 bits, and returns null when the
 * caller is in another assembly.
 */
using System.Reflection;
using System.Text;

internal static class Module1
{
	public static string Decode(string text, int key)
	{
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < text.Length; i++)
		{
			stringBuilder.Append((char)(text[i] ^ key));
		}
		return stringBuilder.ToString();
	}
}
