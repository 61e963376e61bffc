/*
 * Checks GirderData against its section tables: which sheet each country reads, how type texts map
 * to forms, which series and names each form and type lists, which row a name returns, and what
 * unknown names give. The last three tests trace the outline builders with small dimensions, so
 * each expected point can be recomputed from height, width, flange, web, radius and gap.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Ixlavio.Common.Lokalisierung;
using Xunit;

namespace Ixlavio.Calculation.Isokorb.KST.GirderData.Tests
{
    public class GirderDataTests
    {
        /// <summary>
        /// Compares to three decimals, since computed points need not be exact floats.
        /// </summary>
        private static void AssertPoint(float x, float y, PointF p)
        {
            Assert.Equal(x, p.X, 3);
            Assert.Equal(y, p.Y, 3);
        }

        [Fact]
        public void LandPicksTheSheetOfTheCountryAndFallsBackToDeDe()
        {
            var data = new GirderData { Profiltyp = "I-Profil" };
            Assert.Contains("HEA 200", data.GetProfilnamen("HEA"));
            // De_de has no IPE 80 row, so the lookup gives a girder with no name.
            Assert.Null(data.GetGirderData("IPE 80").AktTraegerName);

            data.Land = LandesCode.de_at;
            Assert.Equal(80, data.GetGirderData("IPE 80").AktHoehe);
            Assert.Equal(new List<string> { "HEB", "IPE" }, data.GetProfilreihen(ProfilFormTyp.I));
            // A series absent from the sheet yields a list holding just the series name, as in the
            // HEB case further down.
            Assert.Equal(new List<string> { "HEA" }, data.GetProfilnamen("HEA"));

            data.Land = LandesCode.de_ch;
            Assert.Contains("HEA 200", data.GetProfilnamen("HEA"));
            Assert.Null(data.GetGirderData("IPE 80").AktTraegerName);
        }

        [Fact]
        public void TypeTextsMapToFormsAndBack()
        {
            var data = new GirderData();
            foreach (string text in data.ProfiltypListe)
            {
                Assert.Equal(text, data.InvConvProfiltyp(data.ConvProfiltyp(text)));
            }
            // Several texts map to I, null among them, so only texts from ProfiltypListe are
            // round-tripped.
            Assert.Equal(ProfilFormTyp.U, data.ConvProfiltyp("][-Profil"));
            Assert.Equal(ProfilFormTyp.I, data.ConvProfiltyp("T-Profil"));
            Assert.Equal(ProfilFormTyp.I, data.ConvProfiltyp(null));
        }

        [Fact]
        public void ProfilreihenListsEachSeriesOfAFormOnceInSheetOrder()
        {
            var data = new GirderData();
            Assert.Equal(new List<string> { "HEA", "HEB", "IPE" }, data.GetProfilreihen(ProfilFormTyp.I));
            Assert.Equal(new List<string> { "[] 100 x 100", "[] 200 x 100" }, data.GetProfilreihen(ProfilFormTyp.Rq));

            data.Land = LandesCode.de_at;
            Assert.Equal(new List<string> { "[]-Profil" }, data.GetProfilreihen(ProfilFormTyp.Rq));
        }

        [Fact]
        public void ProfilnamenListsTheNamesOfASeriesOfTheChosenType()
        {
            // Names come back only when the series belongs to the form of Profiltyp; otherwise the
            // list holds the series name alone.
            var data = new GirderData { Profiltyp = "][-Profil" };
            Assert.Equal(new List<string> { "UPE 100", "UPE 120", "UPE 160", "UPE 200" }, data.GetProfilnamen("UPE"));
            Assert.Equal(new List<string> { "HEB" }, data.GetProfilnamen("HEB"));

            data.Profiltyp = "I-Profil";
            Assert.Equal(new List<string> { "HEB 100", "HEB 120", "HEB 160", "HEB 200" }, data.GetProfilnamen("HEB"));
            Assert.Equal(new List<string> { "UPE" }, data.GetProfilnamen("UPE"));
        }

        [Fact]
        public void GirderDataReturnsTheRowOfAName()
        {
            Girder g = new GirderData().GetGirderData("HEA 200");
            Assert.Equal("HEA 200", g.AktTraegerName);
            // Order is Hn, height, width, web, flange, radius, H1; Hn is the 200 of the name while
            // the height is 190, and H1 = 190 - 2*10 - 2*18 = 134.
            Assert.Equal(new[] { 200d, 190, 200, 6.5, 10, 18, 134 },
                new[] { g.AktHn, g.AktHoehe, g.AktBreite, g.AktStegDicke, g.AktFlanschDicke, g.AktRadius, g.AktH1 });

            g = new GirderData().GetGirderData("O 168.3 x 8");
            // For a round tube, width and web are 0, H1 = 168.3 - 2*8 = 152.3, and the radius is
            // half of that, 76.15.
            Assert.Equal(new[] { 168.3, 168.3, 0, 0, 8, 76.15, 152.3 },
                new[] { g.AktHn, g.AktHoehe, g.AktBreite, g.AktStegDicke, g.AktFlanschDicke, g.AktRadius, g.AktH1 });
        }

        [Fact]
        public void UnknownNamesGiveTheDefaultTubesOrAnEmptyGirder()
        {
            var data = new GirderData();
            // An Rq name missing from the sheet yields a 200 x 120 tube with wall and radius 8,
            // and H1 = 200 - 2*8 = 184.
            Girder rq = data.GetGirderData("[] 300 x 300 x 9");
            Assert.Equal(new[] { 200d, 200, 120, 0, 8, 8, 184 },
                new[] { rq.AktHn, rq.AktHoehe, rq.AktBreite, rq.AktStegDicke, rq.AktFlanschDicke, rq.AktRadius, rq.AktH1 });

            Girder kq = data.GetGirderData("O-Profil");
            // H1 is 177.8 - 2*6.3 = 165.2 and the radius is half of that; the tolerance allows for
            // rounding in those sums.
            Assert.Equal(177.8, kq.AktHoehe, 6);
            Assert.Equal(165.2, kq.AktH1, 6);
            Assert.Equal(82.6, kq.AktRadius, 6);

            Girder none = data.GetGirderData("HEM 200");
            Assert.Null(none.AktTraegerName);
            Assert.Equal(0, none.AktHoehe);
        }

        [Fact]
        public void MakeGirderPointsTtDrawsTheLowerHalfAndItsMirror()
        {
            var data = new GirderData();
            // Height 200, width 100, flange 10, web 6, radius 12: the web face lies at x = -6/2 =
            // -3, the fillet starts at y = -(100 - 10 - 12) = -78 and ends at x = -(3 + 12) = -15
            // on the flange face y = -(100 - 10) = -90.
            data.MakeGirderPointsTt(200, 100, 10, 6, 12);
            List<PointF> p = data.GirderPoly1;
            Assert.Equal(14, p.Count);
            AssertPoint(-3, 0, p[0]);
            AssertPoint(-3, -78, p[1]);
            AssertPoint(-15, -90, p[4]);
            AssertPoint(-50, -90, p[5]);
            AssertPoint(-50, -100, p[6]);
            AssertPoint(50, -100, p[7]);
            AssertPoint(50, -90, p[8]);
            AssertPoint(15, -90, p[9]);
            AssertPoint(3, -78, p[12]);
            AssertPoint(3, 0, p[13]);
            // GirderPoly2 is GirderPoly1 mirrored about the x axis; negating a float is exact, so
            // plain equality is used.
            Assert.Equal(p.Select(q => new PointF(q.X, -q.Y)), data.GirderPoly2);
        }

        [Fact]
        public void MakeGirderPointsUuDrawsTheLeftChannelAndItsMirror()
        {
            var data = new GirderData();
            // Gap 20 puts the back of the web at x = -20/2 = -10 and its inner face at -10 - 6 =
            // -16; the flange tip is at -10 - 60 = -70 and the fillet ends at -16 - 8 = -24.
            data.MakeGirderPointsUu(200, 60, 10, 6, 8, 20);
            List<PointF> p = data.GirderPoly1;
            Assert.Equal(18, p.Count);
            AssertPoint(-16, 0, p[0]);
            AssertPoint(-16, -82, p[1]);
            AssertPoint(-24, -90, p[4]);
            AssertPoint(-70, -90, p[5]);
            AssertPoint(-70, -100, p[6]);
            AssertPoint(-10, -100, p[7]);
            AssertPoint(-10, 0, p[8]);
            // The path runs up the back to y = 100, draws the upper half and comes back to the
            // start point at index 17.
            AssertPoint(-10, 100, p[10]);
            AssertPoint(-16, 0, p[17]);
            // The right channel mirrors the left about the y axis.
            Assert.Equal(p.Select(q => new PointF(-q.X, q.Y)), data.GirderPoly2);
        }

        [Fact]
        public void MakeGirderPointsRecTubeDrawsInnerAndOuterContours()
        {
            var data = new GirderData();
            // Corner centres sit at (±(60 - 8 - 8), ±84) = (±44, ±84); inner arcs have radius 8,
            // so inner[0] lies at x = -(60 - 8) = -52.
            data.MakeGirderPointsRecTube(200, 120, 8, 8);
            List<PointF> inner = data.GirderPoly1;
            List<PointF> outer = data.GirderPoly2;
            Assert.Equal(17, inner.Count);
            Assert.Equal(17, outer.Count);
            AssertPoint(-52, -84, inner[0]);
            AssertPoint(-44, -92, inner[3]);
            AssertPoint(44, -92, inner[4]);
            AssertPoint(52, -84, inner[7]);
            AssertPoint(52, 84, inner[8]);
            AssertPoint(-52, 84, inner[15]);
            // Each contour has four corners of four points each, plus a repeat of its first point
            // that closes it.
            Assert.Equal(inner[0], inner[16]);
            // Outer arcs share the inner centres with radius 8 + 8 = 16, which gives x = -60 at
            // the side and y = -100 at the bottom.
            AssertPoint(-60, -84, outer[0]);
            AssertPoint(44, -100, outer[4]);
            AssertPoint(60, 84, outer[8]);
            Assert.Equal(outer[0], outer[16]);
        }
    }
}
