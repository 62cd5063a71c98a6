// Stand-in for the host program: its plug-in interface, and a road build that only says who handed over.
namespace MainFormWithIterface;

public interface IDrawMethod
{
    (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
}

public static class BuildRoadExtension
{
    public static void BuildRoad(this IDrawMethod method, List<ulong> tempIds) => Console.WriteLine($"Host builds the road for {method.GetType().Name}");
}
