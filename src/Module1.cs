/*
 * Returns null unless called from this assembly; otherwise XORs each character with a key.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
class Module1
{
/// <summary>
/// Casting to char keeps only the low 16 bits of each XOR result, so large keys still give valid
/// characters.
/// </summary>
public static string SERT(string s,int k)
{StringBuilder sb=new StringBuilder();if(Assembly.GetExecutingAssembly().FullName!=Assembly.GetCallingAssembly().FullName)return null;for(int i=0;i<s.Length;i++){sb.Append((char)(s[i]^k));}return sb.ToString();}
}
