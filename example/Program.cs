// Does the main form's part: draws each item read from standard input, then the drawing.
using System;
using System.Collections.Generic;
using System.Globalization;
using MainFormWithIterface;
using Mrx.Plugin;

/// <summary>
/// Reads lines of a type name plus key=value words from standard input, sends them to the plug-in's
/// draw action when it lists that name, and finally prints every created object with its colour,
/// points and extra data.
/// </summary>
public static class Program
{
	public static void Main()
	{
		var method = ((IDrawMethod)new DrawMethod_SSF_ZT.DrawMethod_SSF_ZT()).DrawMethod();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || Array.IndexOf(method.Item1, words[0]) < 0)
			{
				Console.WriteLine("unknown type: " + line);
				continue;
			}
			Dictionary<string, string> s = new Dictionary<string, string>();
			Dictionary<string, double> d = new Dictionary<string, double>();
			for (int i = 1; i < words.Length; i++)
			{
				// The split stops at the first '=', so "a=b=c" gives key "a" and value "b=c".
				string[] pair = words[i].Split(new[] { '=' }, 2);
				// Values that parse as invariant-culture floats, such as "1e3", become numbers;
				// all others stay strings.
				if (double.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
				{
					d[pair[0]] = number;
				}
				else
				{
					s[pair[0]] = pair[1];
				}
			}
			// A throwing item prints its message, and the loop moves on to the next line.
			try
			{
				method.Item2(s, d, new List<ulong>());
			}
			catch (Exception e)
			{
				Console.WriteLine(line + ": " + e.Message);
			}
		}
		foreach (KeyValuePair<ulong, Entity> o in CCreateObject.Objects)
		{
			Console.WriteLine("object " + o.Key + ", colour " + (o.Value.Color == null ? "none" : string.Join(",", o.Value.Color)));
			foreach (Point p in o.Value.Points)
			{
				// Up to three decimals with trailing zeros dropped, so 2.50 prints as 2.5.
				Console.WriteLine(FormattableString.Invariant($"  {p.X:0.###} {p.Y:0.###} {p.Z:0.###}"));
			}
			Console.WriteLine("  " + string.Join(" ", o.Value.XData));
		}
	}
}
