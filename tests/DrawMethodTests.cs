/*
 * Checks the TYSy draw method against the stub's in-memory outlines: each test calls one shared
 * Draw delegate with text and size dictionaries, then reads the ids it filled and the outlines
 * stored under them.
 */
using Mrx.Plugin;
using Xunit;

public class DrawMethodTests
{
    /// <summary>
    /// Built once and shared by every test; Plines is static, so outlines drawn by other tests stay
    /// in it.
    /// </summary>
    static readonly (string[] Names, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> Draw) Offer =
        new DrawMethod_TYSy.DrawMethod_TYSy().DrawMethod();

    [Fact]
    public void DrawsTurnedMovedTaggedOutline()
    {
        var s = new Dictionary<string, string> { ["name"] = "K1" };
        var d = new Dictionary<string, double>
        { ["H1"] = 2, ["LYH1"] = 0.2, ["LYSW"] = 0.15, ["W1"] = 3, ["x"] = 10, ["y"] = 20, ["z"] = 5, ["北偏角"] = Math.PI / 2, ["右偏角"] = 90 };
        var ids = new List<ulong>();
        Offer.Draw(s, d, ids);

        Assert.Equal(["TYSy"], Offer.Names);
        var pl = CCreateObject.Plines[Assert.Single(ids)];
        // The first expected point works back as (10, 23, 3.16) minus the move gives (0, 3,
        // -1.84), and undoing the turn gives (3, 0, -1.84); rounding to 9 places absorbs the tiny
        // X that Math.Cos(π/2) leaves.
        Assert.True(pl.Closed);
        // A quarter turn makes (w, 0, h) into (0, w, h), then it moves by (10, 20, 5).
        Assert.Equal([(10, 23, 3.16), (10, 23, 2.88), (10, 23.15, 2.88), (10, 23.15, 3.2), (10, 23.07, 3.2)],
            pl.Points.Select(p => (Math.Round(p.X, 9), Math.Round(p.Y, 9), Math.Round(p.Z, 9))));
        Assert.Contains(("name", "K1"), pl.Tags);
        // Every size must also appear as a tag whose value is the double's ToString text, such as
        // 90 giving "90".
        Assert.All(d, kv => Assert.Contains((kv.Key, kv.Value.ToString()), pl.Tags));
    }

    [Fact]
    public void NoSizesDrawsNothing()
    {
        // The count is taken first because Plines already holds outlines from other tests.
        var (count, ids) = (CCreateObject.Plines.Count, new List<ulong>());
        Offer.Draw(new() { ["name"] = "K1" }, new(), ids);
        Assert.Empty(ids);
        Assert.Equal(count, CCreateObject.Plines.Count);
    }

    /// <summary>
    /// With W1 present but the other sizes absent, a dictionary lookup must throw.
    /// </summary>
    [Fact]
    public void MissingRequiredSizeThrows() =>
        Assert.Throws<KeyNotFoundException>(() => Offer.Draw(new(), new() { ["W1"] = 3 }, new()));
}
