// Does the host's part: numbers become sizes, other values text; it draws and prints the result.
var s = new Dictionary<string, string>();
var d = new Dictionary<string, double>();
foreach (var kv in args.Select(a => a.Split('=', 2)))
{
    if (double.TryParse(kv[1], out var n)) d[kv[0]] = n; else s[kv[0]] = kv[1];
}
var (names, draw) = new DrawMethod_TYSy.DrawMethod_TYSy().DrawMethod();
var ids = new List<ulong>();
draw(s, d, ids);
foreach (var pl in ids.Select(id => Mrx.Plugin.CCreateObject.Plines[id]))
{
    Console.WriteLine($"{names[0]} closed={pl.Closed} " + string.Join(" ", pl.Points.Select(p => $"({p.X:0.###}, {p.Y:0.###}, {p.Z:0.###})")));
    Console.WriteLine(string.Join(" ", pl.Tags.Select(t => $"{t.Key}={t.Value}")));
}
