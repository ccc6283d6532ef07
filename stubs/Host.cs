// A plain stand-in, not the real ones, of the main form's IDrawMethod and the CAD host's API:
// only what the plug-in calls, drawing into CCreateObject.Objects.
using System;
using System.Collections.Generic;

namespace MainFormWithIterface
{
	public interface IDrawMethod
	{
		ValueTuple<string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>> DrawMethod();
	}
}

namespace Mrx.Plugin
{
	public struct Point
	{
		public double X, Y, Z;

		public Point(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}
	}

	public class Entity
	{
		public List<Point> Points = new List<Point>();
		public Dictionary<string, string> XData = new Dictionary<string, string>();
		public int[] Color;
	}

	public static unsafe class CCreateObject
	{
		public static SortedDictionary<ulong, Entity> Objects = new SortedDictionary<ulong, Entity>();
		private static ulong next;

		public static ulong CreatePline(ref Point pts, int count, bool closed)
		{
			Entity entity = new Entity();
			fixed (Point* p = &pts)
			{
				for (int i = 0; i < count; i++)
				{
					entity.Points.Add(p[i]);
				}
			}
			Objects.Add(++next, entity);
			return next;
		}

		public static ulong LoftSolid(ref ulong ids, int count)
		{
			Entity entity = new Entity();
			fixed (ulong* p = &ids)
			{
				for (int i = 0; i < count; i++)
				{
					entity.Points.AddRange(Objects[p[i]].Points);
				}
			}
			Objects.Add(++next, entity);
			return next;
		}

		public static void ObjectDelete(ulong id)
		{
			Objects.Remove(id);
		}

		public static void ObjectTransform_Z(ulong id, double angle)
		{
			Objects[id].Points = Objects[id].Points.ConvertAll(p => new Point(p.X * Math.Cos(angle) - p.Y * Math.Sin(angle), p.X * Math.Sin(angle) + p.Y * Math.Cos(angle), p.Z));
		}

		public static void ObjectMove(ulong id, Point from, Point to)
		{
			Objects[id].Points = Objects[id].Points.ConvertAll(p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z));
		}
	}

	public static class Tools
	{
		public static void AddXData(ulong id, string key, string value)
		{
			CCreateObject.Objects[id].XData[key] = value;
		}

		public static void SetObjectColor(ulong id, int r, int g, int b)
		{
			CCreateObject.Objects[id].Color = new int[] { r, g, b };
		}
	}
}
