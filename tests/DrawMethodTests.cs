/*
 * Tests a slab-drawing plugin. Draw empties the shared object store, runs the plugin's draw
 * delegate with fixed geometry and the given string settings, and returns the plugin's name list.
 * The facts then inspect the single entity the plugin stored.
 */
using System;
using System.Collections.Generic;
using MainFormWithIterface;
using Mrx.Plugin;
using Xunit;

public class DrawMethodTests
{
	private static string[] Draw(Dictionary<string, string> s)
	{
		// Objects is static and keeps entries between tests, so without this clear Assert.Single
		// would also see slabs from earlier runs.
		CCreateObject.Objects.Clear();
		var method = ((IDrawMethod)new DrawMethod_SSF_ZT.DrawMethod_SSF_ZT()).DrawMethod();
		// a = 30° and a bearing of 150° turn the slab by 90°; P = 45° slopes it.
		method.Item2(s, new Dictionary<string, double> { { "SSFW1", 0.5 }, { "SSFW2", 1 }, { "SSFL", 2 }, { "P", 45 }, { "a", 30 }, { "x", 10 }, { "y", 20 }, { "z", 30 }, { "北偏角", 5 * Math.PI / 6 } }, new List<ulong>());
		return method.Item1;
	}

	[Fact]
	public void DrawsOneSkewedSlopedTurnedSlab()
	{
		Assert.Equal(new[] { "SSF_D80_ZT", "SSF_D160_ZT", "SSF_D240_ZT", "SSF_M80_ZT", "SSF_M160_ZT" }, Draw(new Dictionary<string, string> { { "color", "#FF8000" } }));
		Entity slab = Assert.Single(CCreateObject.Objects.Values);
		// Near end's first corner, -(1 + √3) in x and z, turned and moved.
		Assert.Equal(11, slab.Points[0].X, 9);
		Assert.Equal(19 - Math.Sqrt(3), slab.Points[0].Y, 9);
		Assert.Equal(29 - Math.Sqrt(3), slab.Points[0].Z, 9);
		// Far end's lower right corner: 0.06 / cos 45° under 1 + √3.
		Assert.Equal(31 + Math.Sqrt(3) - 0.06 * Math.Sqrt(2), slab.Points[6].Z, 9);
		Assert.Equal(10, slab.XData.Count);
		Assert.Equal("#FF8000", slab.XData["color"]);
		// The hex channels FF, 80 and 00 give 255, 128 and 0.
		Assert.Equal(new[] { 255, 128, 0 }, slab.Color);
	}

	[Fact]
	public void MissingOrUnknownColorThrows()
	{
		// With no "color" key the lookup itself fails, so color is a required setting.
		Assert.Throws<KeyNotFoundException>(() => Draw(new Dictionary<string, string>()));
		Assert.ThrowsAny<Exception>(() => Draw(new Dictionary<string, string> { { "color", "NoSuchColor" } }));
	}
}
