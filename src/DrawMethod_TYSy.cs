/*
 * Registers one drawing routine under the name "TYSy". When it has numeric parameters, it builds a
 * five-point profile in the local XZ plane, rotates it about Z, moves it to x, y, z, tags it with
 * every parameter and adds its id to the caller's list. With no numeric parameters, it passes the
 * list to BuildRoadExtension.BuildRoad instead.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using System;
using System.Collections.Generic;

namespace DrawMethod_TYSy
{
    public class DrawMethod_TYSy : IDrawMethod
    {

        public (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            return (new string[] { "TYSy" }, DrawMethod_TY_Method);
        }

        private void DrawMethod_TY_Method(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
        {
            // Any non-empty numeric dictionary must hold H1, LYSW, W1, x, y, z and both angle
            // keys, or the lookup throws KeyNotFoundException.
            if (d.Count == 0)
            {
                BuildRoadExtension.BuildRoad(this, tempIds);
                return;
            }

            // Adding 1 makes 1-h1 equal -H1. LYH1 and LYH2 fall back to 0.12 when absent.
            var h1 = d["H1"] + 1;
            var lyh1 = d.ContainsKey("LYH1") ? d["LYH1"] : 0.12;
            var lyh2 = d.ContainsKey("LYH2") ? d["LYH2"] : 0.12;

            var lysw = d["LYSW"];
            var w1 = d["W1"];
            var (xx, yy, zz) = (d["x"], d["y"], d["z"]);
            var beipianjiao = d["北偏角"];
            // Only the right angle is converted from degrees. The north angle is used as given.
            var youpianjiao = d["右偏角"] * Math.PI / 180;

            // Example: H1=2, W1=3, LYSW=0.5 with the default heights gives z of -1.92, -2.12,
            // -2.12, -1.88, -1.88 at x 3, 3, 3.5, 3.5, 3.42.
            Point[] pts = new[] {
                new Point(w1,0,1-h1+lyh1-0.04),
                 new Point(w1,0,1-h1-lyh2),
                  new Point(w1+lysw,0,1-h1-lyh2),
                   new Point(w1+lysw,0,1-h1+lyh1),
                   new Point(w1+lysw-0.08,0,1-h1+lyh1),
            };

            var pl = CCreateObject.CreatePline(ref pts[0], pts.Length, true);
            // The rotation runs before the move, so the profile turns about the origin, not about
            // the insertion point.
            CCreateObject.ObjectTransform_Z(pl, beipianjiao + youpianjiao - Math.PI / 2);
            CCreateObject.ObjectMove(pl, new Point(), new Point(xx, yy, zz));

            foreach (var item in s)
            {
                Tools.AddXData(pl, item.Key, item.Value);
            }

            foreach (var item in d)
            {
                // Numbers are stored as text through ToString, which formats them with the current
                // culture.
                Tools.AddXData(pl, item.Key, item.Value.ToString());
            }
            tempIds.Add(pl);
        }
    }
}
