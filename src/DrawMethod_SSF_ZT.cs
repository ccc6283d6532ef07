/*
 * Builds a sloped slab solid with skewed ends for the five listed type names. DrawMethod returns
 * those names together with a delegate. The delegate reads sizes, slope, skew angle, rotation and
 * position from the double dictionary. It lofts a solid between two four-point end sections, turns
 * and places it, stores every input as extended data and colours it from the "color" string.
 */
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
				// vertical drop is thickness / cos(P).
				double thickness = 0.06;
				// Each of these keys must be present, as must "color" in s, or the dictionary
				// indexer throws KeyNotFoundException.
				double width1 = d["SSFW1"];
				double width2 = d["SSFW2"];
				double length = d["SSFL"];
				double slope = d["P"] * Math.PI / 180.0;
				double angle = d["a"] * Math.PI / 180.0;
				// Dividing by sin(a) turns a width measured square to the slab into its length
				// along x, so at a = 90° it stays the same.
				double skewedWidth1 = width1 / Math.Sin(angle);
				double skewedWidth2 = width2 / Math.Sin(angle);
				// The two offsets differ by length·cot(a), which shifts the y = +L/2 end along x
				// against the y = -L/2 end. For a = 90°, cot is 0, so each section spans x from
				// -W1 to W2 - W1.
				double offset1 = skewedWidth1 + length * (0.5 * Math.Tan(1.5707963267948966 - angle));
				double offset2 = skewedWidth1 - length * (0.5 * Math.Tan(1.5707963267948966 - angle));
				double x = d["x"];
				double y = d["y"];
				double z = d["z"];
				double rotation = d["北偏角"] + angle - 1.5707963267948966;
				// The top corners lie on the plane z = x·tan(P) through the local origin, and the
				// bottom corners lie the vertical drop below them.
				Point[] pts = new Point[]
				{
					new Point(-offset1, -0.5 * length, -offset1 * Math.Tan(slope)),
					new Point(-offset1, -0.5 * length, -thickness / Math.Cos(slope) - offset1 * Math.Tan(slope)),
					new Point(skewedWidth2 - offset1, -0.5 * length, -thickness / Math.Cos(slope) + (skewedWidth2 - offset1) * Math.Tan(slope)),
					new Point(skewedWidth2 - offset1, -0.5 * length, (skewedWidth2 - offset1) * Math.Tan(slope))
				};
				Point[] pts2 = new Point[]
				{
					new Point(-offset2, 0.5 * length, -offset2 * Math.Tan(slope)),
					new Point(-offset2, 0.5 * length, -thickness / Math.Cos(slope) - offset2 * Math.Tan(slope)),
					new Point(skewedWidth2 - offset2, 0.5 * length, -thickness / Math.Cos(slope) + (skewedWidth2 - offset2) * Math.Tan(slope)),
					new Point(skewedWidth2 - offset2, 0.5 * length, (skewedWidth2 - offset2) * Math.Tan(slope))
				};
				ulong profile1 = CCreateObject.CreatePline(ref pts[0], pts.Length, true);
				ulong profile2 = CCreateObject.CreatePline(ref pts2[0], pts2.Length, true);
				ulong[] profiles = new ulong[]
				{
					profile1,
					profile2
				};
				ulong id = CCreateObject.LoftSolid(ref profiles[0], profiles.Length);
				// The two end outlines serve only as loft input and are deleted once the solid
				// exists.
				CCreateObject.ObjectDelete(profile1);
				CCreateObject.ObjectDelete(profile2);
				// With a = 90° the turn equals "北偏角" alone; the move to (x, y, z) comes after it.
				CCreateObject.ObjectTransform_Z(id, rotation);
				CCreateObject.ObjectMove(id, default(Point), new Point(x, y, z));
				foreach (KeyValuePair<string, string> keyValuePair in s)
				{
					Tools.AddXData(id, keyValuePair.Key, keyValuePair.Value);
				}
				// Doubles are stored as their default ToString text.
				foreach (KeyValuePair<string, double> keyValuePair in d)
				{
					Tools.AddXData(id, keyValuePair.Key, keyValuePair.Value.ToString());
				}
				// WebColorConverter accepts colour names and hex forms; only R, G and B are passed
				// on, so alpha is dropped.
				Color color = (Color)new WebColorConverter().ConvertFromString(s["color"]);
				Tools.SetObjectColor(id, color.R, color.G, color.B);
			});
		}
	}
}
