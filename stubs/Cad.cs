// Stand-in for the host's CAD API: drawn outlines are kept in memory, in Plines.
namespace Mrx.Plugin;

public record struct Point(double X, double Y, double Z);

public record Pline(Point[] Points, bool Closed, List<(string Key, string Value)> Tags);

public static class CCreateObject
{
    public static readonly Dictionary<ulong, Pline> Plines = new();

    public static ulong CreatePline(ref Point first, int count, bool closed)
    {
        var id = (ulong)Plines.Count + 1;
        Plines[id] = new Pline(System.Runtime.InteropServices.MemoryMarshal.CreateSpan(ref first, count).ToArray(), closed, new());
        return id;
    }

    public static void ObjectTransform_Z(ulong id, double a) =>
        Change(id, p => new Point(p.X * Math.Cos(a) - p.Y * Math.Sin(a), p.X * Math.Sin(a) + p.Y * Math.Cos(a), p.Z));

    public static void ObjectMove(ulong id, Point from, Point to) =>
        Change(id, p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z));

    static void Change(ulong id, Converter<Point, Point> change) => Array.ConvertAll(Plines[id].Points, change).CopyTo(Plines[id].Points, 0);
}

public static class Tools
{
    public static void AddXData(ulong id, string key, string value) => CCreateObject.Plines[id].Tags.Add((key, value));
}
