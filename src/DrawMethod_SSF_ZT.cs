using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI.WebControls;
using Mrx.Plugin;
using MainFormWithIterface;
using Point = Mrx.Plugin.Point;

namespace DrawMethod_SSF_ZT
{
	public class DrawMethod_SSF_ZT : IDrawMethod
	{
		public ValueTuple<string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>> DrawMethod()
		{
			return (new string[]
			{
				"SSF_D80_ZT",
				"SSF_D160_ZT",
				"SSF_D240_ZT",
				"SSF_M80_ZT",
				"SSF_M160_ZT"
			}, delegate(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
			{
				// A fixed thickness of 0.06, measured square to the slope. That is why the
				// vertical drop is num / cos(P).
				double num = 0.06;
				double num2 = d["SSFW1"];
				double num3 = d["SSFW2"];
				double num4 = d["SSFL"];
				double num5 = d["P"] * Math.PI / 180.0;
				double num6 = d["a"] * Math.PI / 180.0;
				// An angle a of 0 or 180° makes Sin zero, so the widths become infinite.
				double num7 = num2 / Math.Sin(num6);
				double num8 = num3 / Math.Sin(num6);
				// Each end section is shifted along x by half the length times cot(a), in opposite
				// directions, so the loft is skewed. For a = 90°, cot is 0 and both offsets equal
				// W1/sin(a) = W1.
				double num9 = num7 + num4 * (0.5 * Math.Tan(1.5707963267948966 - num6));
				double num10 = num7 - num4 * (0.5 * Math.Tan(1.5707963267948966 - num6));
				double num13 = d["x"];
				double num14 = d["y"];
				double num15 = d["z"];
				// The rotation is the bearing plus (a − 90°). For a = 90° it is the bearing alone.
				double num16 = d["北偏角"] + num6 - 1.5707963267948966;
				Point[] pts = new Point[]
				{
					new Point(-num9, -0.5 * num4, -num9 * Math.Tan(num5)),
					new Point(-num9, -0.5 * num4, -num / Math.Cos(num5) - num9 * Math.Tan(num5)),
					new Point(num8 - num9, -0.5 * num4, -num / Math.Cos(num5) + (num8 - num9) * Math.Tan(num5)),
					new Point(num8 - num9, -0.5 * num4, (num8 - num9) * Math.Tan(num5))
				};
				Point[] pts2 = new Point[]
				{
					new Point(-num10, 0.5 * num4, -num10 * Math.Tan(num5)),
					new Point(-num10, 0.5 * num4, -num / Math.Cos(num5) - num10 * Math.Tan(num5)),
					new Point(num8 - num10, 0.5 * num4, -num / Math.Cos(num5) + (num8 - num10) * Math.Tan(num5)),
					new Point(num8 - num10, 0.5 * num4, (num8 - num10) * Math.Tan(num5))
				};
				ulong item = CCreateObject.CreatePline(ref pts[0], pts.Length, true);
				ulong item2 = CCreateObject.CreatePline(ref pts2[0], pts2.Length, true);
				ulong[] array = new ulong[]
				{
					item,
					item2
				};
				ulong id = CCreateObject.LoftSolid(ref array[0], array.Length);
				// The profiles are only inputs to the loft and are removed once the solid exists.
				CCreateObject.ObjectDelete(item);
				CCreateObject.ObjectDelete(item2);
				// This rotates about the Z axis through the origin, so it must happen before the
				// move.
				CCreateObject.ObjectTransform_Z(id, num16);
				CCreateObject.ObjectMove(id, default(Point), new Point(num13, num14, num15));
				foreach (KeyValuePair<string, string> keyValuePair in s)
				{
					Tools.AddXData(id, keyValuePair.Key, keyValuePair.Value);
				}
				foreach (KeyValuePair<string, double> keyValuePair2 in d)
				{
					// ToString uses the current culture, so the stored decimal separator can vary.
					Tools.AddXData(id, keyValuePair2.Key, keyValuePair2.Value.ToString());
				}
				// Throws if "color" is missing or not a recognised colour string.
				Color color = (Color)new WebColorConverter().ConvertFromString(s["color"]);
				Tools.SetObjectColor(id, color.R, color.G, color.B);
			});
		}
	}
}
