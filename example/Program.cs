/*
 * Runs GirderData the way a host would: reads an optional country code and a type text, then
 * prints each series of that type's form with its names. If a section name follows, it also prints
 * that section's properties grouped by category and the two polygons of its outline. The order
 * matters because the listing, the lookup and the polygons all read state kept on one GirderData
 * object. Land and Profiltyp are set first, and GirderPoly1 and GirderPoly2 are read only after a
 * MakeGirderPoints call has filled them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Ixlavio.Calculation.Isokorb.KST.GirderData;
using Ixlavio.Common.Lokalisierung;

namespace Example
{
    /// <summary>
    /// Does with GirderData what a host program does: lists the series and names of a type, shows
    /// a section's dimensions as a property grid would, and computes its outline.
    /// Arguments: [country code] type text [section name [gap between channels]].
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var data = new GirderData();
            int next = 0;
            // A first argument that is not a LandesCode name is taken as the type text, and next
            // stays 0.
            if (args.Length > 0 && Enum.TryParse(args[0], out LandesCode land))
            {
                data.Land = land;
                next = 1;
            }
            // Set before the listing because GetProfilnamen filters by the chosen type; with no
            // argument it stays null, which ConvProfiltyp maps to I.
            data.Profiltyp = args.Length > next ? args[next] : null;
            ProfilFormTyp form = data.ConvProfiltyp(data.Profiltyp);
            foreach (string reihe in data.GetProfilreihen(form))
            {
                Console.WriteLine(reihe + ": " + string.Join(", ", data.GetProfilnamen(reihe)));
            }
            if (args.Length <= next + 1)
            {
                return 0;
            }

            Girder girder = data.GetGirderData(args[next + 1]);
            Console.WriteLine();
            foreach (var category in TypeDescriptor.GetProperties(girder).Cast<PropertyDescriptor>().GroupBy(p => p.Category))
            {
                Console.WriteLine(category.Key);
                foreach (PropertyDescriptor property in category)
                {
                    // Each value is labelled by its Description, not by the property name; the
                    // invariant culture keeps a dot as the decimal separator.
                    Console.WriteLine("  " + property.Description + ": " + Convert.ToString(property.GetValue(girder), CultureInfo.InvariantCulture));
                }
            }

            float h = (float)girder.AktHoehe, b = (float)girder.AktBreite, t = (float)girder.AktFlanschDicke, s = (float)girder.AktStegDicke, r = (float)girder.AktRadius;
            switch (form)
            {
                case ProfilFormTyp.I:
                    data.MakeGirderPointsTt(h, b, t, s, r);
                    break;

                case ProfilFormTyp.U:
                    // Gap between the two channels, 0 when not given; a text that is not a number
                    // makes float.Parse throw.
                    float d = args.Length > next + 2 ? float.Parse(args[next + 2], CultureInfo.InvariantCulture) : 0f;
                    data.MakeGirderPointsUu(h, b, t, s, r, d);
                    break;

                case ProfilFormTyp.Rq:
                    data.MakeGirderPointsRecTube(h, b, t, r);
                    break;

                // Kq has no outline call here, so no polygons are printed for it.
                default:
                    return 0;
            }
            Console.WriteLine();
            Console.WriteLine("GirderPoly1: " + Format(data.GirderPoly1));
            Console.WriteLine("GirderPoly2: " + Format(data.GirderPoly2));
            return 0;
        }

        private static string Format(List<PointF> points)
        {
            return string.Join(" ", points.Select(p => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", p.X, p.Y)));
        }
    }
}
