/*
 * Looks up steel profile data in a workbook embedded in the assembly and builds outline polygons
 * for drawing girder cross sections. Setting Land, which the constructor does, opens the workbook,
 * picks the sheet for that country code and maps the header row's column names to cell positions.
 * The lookup methods then scan every row of that sheet and resolve cell texts through the shared
 * string table. GetProfilreihen and GetProfilnamen fill selection lists, with the Profiltyp
 * property choosing the form for GetProfilnamen, and GetGirderData returns one Girder, or a fixed
 * tube when no height was found. The MakeGirderPoints methods do not use the workbook: each fills
 * the scratch array from its dimensions, using MakeRPoints for quarter-circle fillets, and
 * publishes the result as two point lists in GirderPoly1 and GirderPoly2.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Ixlavio.Common.Lokalisierung;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace Ixlavio.Calculation.Isokorb.KST.GirderData
{
    public class GirderData
    {
        /// <summary>
        /// Scratch point table (row = point, column 0 = x, column 1 = y), rebuilt by each
        /// MakeGirderPoints call; only GirderPoly1 and GirderPoly2 carry the result onward.
        /// </summary>
        private float[,] _tempArray;

        /// <summary>
        /// Holds the four arc points last returned by MakeRPoints until they are copied into
        /// _tempArray.
        /// </summary>
        private float[,] _tempArrayRad;//rund

        /// <summary>
        /// Opened read-only from the embedded resource and kept for the object's lifetime; null
        /// means opening failed or has not happened yet, and every public lookup retries in that
        /// case.
        /// </summary>
        private SpreadsheetDocument _profilTabellen;
        /// <summary>
        /// Rows of the sheet chosen by ReadProfilTabelle; the first row is the header row.
        /// </summary>
        private SheetData _blattData;
        /// <summary>
        /// Text cells hold an index into this table rather than the text itself, so every name
        /// comparison goes through it.
        /// </summary>
        private SharedStringTable _stringTabelle;
        private LandesCode _land;

        public LandesCode Land
        {
            get => _land;
            // Every assignment re-reads the sheet and header positions, even when the value is
            // unchanged; a code without a sheet of the same name falls back to the de_de sheet.
            set
            {
                _land = value;
                if (_profilTabellen == null)
                {
                    OpenProfilTabelle();
                }

                ReadProfilTabelle();
            }
        }

        [Category("2 Punkte")]
        [Description("Punkte für die Zeichnung 1")]
        public List<PointF> GirderPoly1 { get; private set; }

        /// <summary>
        /// Counterpart of GirderPoly1: the upper half, the right channel or the outer contour
        /// respectively.
        /// </summary>
        [Category("2 Punkte")]
        [Description("Punkte für die Zeichnung 2")]
        public List<PointF> GirderPoly2 { get; private set; }
        /// <summary>
        /// Maps a header name to its zero-based position among the header row's cells; entries
        /// survive a re-read and are only overwritten, and looking up a header the sheet lacks
        /// throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, int> _headerIds = new Dictionary<string, int>();

        public GirderData()
        {
            // Assigning through the property rather than the field opens and reads the workbook,
            // so an instance is ready for lookups once constructed.
            Land = LandesCode.de_de;
        }

        /// <summary>
        /// Scans all rows, header included, and takes the row whose Bezeichnung text equals
        /// profilBezeichnung exactly; numeric cells are parsed with the invariant culture, so a
        /// value like 8.5 must use a dot and non-numeric text throws FormatException.
        /// </summary>
        public Girder GetGirderData(string profilBezeichnung)
        {
            if (_profilTabellen == null)
            {
                OpenProfilTabelle();
                ReadProfilTabelle();
            }
            Girder temp = new Girder();
            foreach (Row row in _blattData.Elements<Row>())
            {
                // The Bezeichnung cell stores a shared string index; if it does not parse, intConv
                // stays 0 and shared string 0 is compared instead.
                int.TryParse(row.ElementAt(_headerIds["Bezeichnung"]).InnerText, out int intConv);
                if (_stringTabelle.Elements<SharedStringItem>().ElementAt(intConv).InnerText == profilBezeichnung)
                {
                    temp.AktTraegerName = profilBezeichnung;
                    temp.AktHn = Convert.ToDouble(row.ElementAt(_headerIds["hn"]).InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    temp.AktHoehe = Convert.ToDouble(row.ElementAt(_headerIds["h"]).InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    temp.AktBreite = Convert.ToDouble(row.ElementAt(_headerIds["b"]).InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    temp.AktStegDicke = Convert.ToDouble(row.ElementAt(_headerIds["ts"]).InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    temp.AktFlanschDicke = Convert.ToDouble(row.ElementAt(_headerIds["tf"]).InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    temp.AktRadius = Convert.ToDouble(row.ElementAt(_headerIds["r"]).InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    temp.AktH1 = Convert.ToDouble(row.ElementAt(_headerIds["h1"]).InnerText, System.Globalization.CultureInfo.InvariantCulture);

                    // Stops at the first match, so a duplicate name later in the sheet is never
                    // read.
                    break;
                }
            }
            // A height below 0.001 counts as no usable entry: names containing "[]" get a fixed
            // 200 x 120 rectangular tube with r = 8 and t = 8, and names containing a capital O
            // get a 177.8 x 6.3 circular tube. "[]" is tested first, so a name containing both
            // gets the rectangular tube; any other name returns temp as it stands.
            if (Math.Abs(temp.AktHn) < 0.001)
            {
                if (profilBezeichnung.Contains("[]"))
                {
                    return CalcRq(200, 120, 8.0, 8.0);
                }
                if (profilBezeichnung.Contains("O"))
                {
                    return CalcKq(177.8, 6.3);
                }
            }
            return temp;
        }

        /// <summary>
        /// Width and web thickness stay 0, AktH1 is h - 2t and AktRadius half of that. For h =
        /// 177.8 and t = 6.3: AktH1 = 177.8 - 12.6 = 165.2 and AktRadius = 82.6. The name uses the
        /// current culture's number format, so a comma culture gives "O 177,8 x 6,3".
        /// </summary>
        private Girder CalcKq(double h, double t)
        {
            return new Girder
            {
                AktTraegerName = "O " + h + " x " + t,
                AktHn = h,
                AktHoehe = h,
                AktBreite = 0d,
                AktStegDicke = 0d,
                AktFlanschDicke = t,
                AktRadius = (h - (2d * t)) / 2.0d,
                AktH1 = h - (2d * t)
            };
        }

        /// <summary>
        /// Parameter order is h, b, r, t, while the name lists h x b x t without r. For the
        /// fallback call (200, 120, 8, 8) this gives the name "[] 200 x 120 x 8" and AktH1 = 200 -
        /// 16 = 184.
        /// </summary>
        private Girder CalcRq(double h, double b, double r, double t)
        {
            Girder g = new Girder();
            g.AktTraegerName = "[] " + h.ToString() + " x " + b.ToString() + " x " + t.ToString();
            g.AktHn = h;
            g.AktHoehe = h;
            g.AktBreite = b;
            g.AktStegDicke = 0;
            g.AktFlanschDicke = t;
            g.AktRadius = r;
            g.AktH1 = h - (2 * t);
            return g;
        }

        /// <summary>
        /// Display strings for the four forms, built as a new list on every read; ConvProfiltyp and
        /// InvConvProfiltyp translate exactly these strings.
        /// </summary>
        public List<string> ProfiltypListe => new List<string> { "I-Profil", "][-Profil", "[]-Profil", "O-Profil" };

        public string Profiltyp { get; set; }

        /// <summary>
        /// Unmatched text, including null, yields ProfilFormTyp.I, so the mapping never fails.
        /// </summary>
        public ProfilFormTyp ConvProfiltyp(string profiltyp)
        {
            switch (profiltyp)
            {
                case "I-Profil":
                    return ProfilFormTyp.I;

                case "][-Profil":
                    return ProfilFormTyp.U;

                case "[]-Profil":
                    return ProfilFormTyp.Rq;

                case "O-Profil":
                    return ProfilFormTyp.Kq;
            }
            return ProfilFormTyp.I;
        }

        /// <summary>
        /// Inverse of ConvProfiltyp; a form outside the four cases yields "I-Profil".
        /// </summary>
        public string InvConvProfiltyp(ProfilFormTyp form)
        {
            switch (form)
            {
                case ProfilFormTyp.I:
                    return "I-Profil";

                case ProfilFormTyp.U:
                    return "][-Profil";

                case ProfilFormTyp.Rq:
                    return "[]-Profil";

                case ProfilFormTyp.Kq:
                    return "O-Profil";
            }
            return "I-Profil";
        }

        /// <summary>
        /// Opens the workbook with isEditable false. A failure is only shown in a message box and
        /// leaves _profilTabellen null.
        /// </summary>
        internal void OpenProfilTabelle()
        {
            try
            {
                // The stream is not disposed here; it stays with the opened document.
                var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Ixlavio.Calculation.Isokorb.KST.GirderData.res.Profile.xlsx");
                _profilTabellen = SpreadsheetDocument.Open(stream, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Tries once more to open the workbook if needed. Picks the sheet named Land.ToString(),
        /// otherwise the de_de sheet; if neither exists, _blattData keeps its previous value.
        /// </summary>
        internal void ReadProfilTabelle()
        {
            if (_profilTabellen == null)
            {
                OpenProfilTabelle();
            }
            WorkbookPart workbookPart = _profilTabellen.WorkbookPart;

            string blattName = (workbookPart.Workbook.Descendants<Sheet>().Any(s => s.Name == Land.ToString())) ? Land.ToString() : LandesCode.de_de.ToString();
            Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == blattName);
            if (sheet != null)
            {
                Worksheet worksheet = ((WorksheetPart)workbookPart.GetPartById(sheet.Id)).Worksheet;
                _blattData = worksheet.GetFirstChild<SheetData>();
            }
            // A workbook without a shared string part gets an empty table, so the header lookups
            // below find no items and are skipped by the catch.
            var stringTablePart = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
            stringTablePart = stringTablePart ?? workbookPart.AddNewPart<SharedStringTablePart>();
            _stringTabelle = stringTablePart.SharedStringTable ?? new SharedStringTable();

            // Kopfzeile
            Row row = _blattData.GetFirstChild<Row>();
            // col counts Cell elements, not spreadsheet column letters, so the header row and the
            // data rows must list their cells in the same positions; data rows are later indexed
            // the same way with ElementAt.
            int col = 0;
            foreach (Cell cell in row.Elements<Cell>())
            {
                try
                {
                    // Header cells are shared string indexes. A cell without a value throws here
                    // and is skipped by the empty catch, but col still advances, so later headers
                    // keep their positions.
                    int.TryParse(cell.CellValue.InnerText, out int intConv);
                    // Only these twelve names are recorded; other header texts are ignored, and a
                    // name that appears twice keeps its later position.
                    switch (_stringTabelle.Elements<SharedStringItem>().ElementAt(intConv).InnerText)
                    {
                        case "Form":
                            _headerIds["Form"] = col;
                            break;

                        case "Bezeichnung":
                            _headerIds["Bezeichnung"] = col;
                            break;

                        case "Typ":
                            _headerIds["Typ"] = col;
                            break;

                        case "hn":
                            _headerIds["hn"] = col;
                            break;

                        case "h":
                            _headerIds["h"] = col;
                            break;

                        case "b":
                            _headerIds["b"] = col;
                            break;

                        case "ts":
                            _headerIds["ts"] = col;
                            break;

                        case "tf":
                            _headerIds["tf"] = col;
                            break;

                        case "r":
                            _headerIds["r"] = col;
                            break;

                        case "h1":
                            _headerIds["h1"] = col;
                            break;

                        case "ez":
                            _headerIds["ez"] = col;
                            break;

                        case "ym":
                            _headerIds["ym"] = col;
                            break;
                    }
                }
                catch (Exception)
                {
                }
                col++;
            }
        }

        /// <summary>
        /// Returns the distinct Typ texts, in sheet order, of rows whose Form text equals the enum
        /// name, such as "Rq". The header row drops out because its Form cell reads "Form". When
        /// nothing matches, the list holds the form's display string instead, so it is never empty.
        /// </summary>
        public List<string> GetProfilreihen(ProfilFormTyp form)
        {
            if (_profilTabellen == null)
            {
                OpenProfilTabelle();
                ReadProfilTabelle();
            }
            List<string> temp = new List<string>();
            foreach (Row row in _blattData.Elements<Row>())
            {
                int.TryParse(row.ElementAt(_headerIds["Form"]).InnerText, out int intConv);
                if (_stringTabelle.Elements<SharedStringItem>().ElementAt(intConv).InnerText == form.ToString())
                {
                    int.TryParse(row.ElementAt(_headerIds["Typ"]).InnerText, out int intConv2);
                    // The Contains check keeps each Typ only once; it is a linear search of the
                    // list for every matching row.
                    if (!temp.Contains(_stringTabelle.Elements<SharedStringItem>().ElementAt(intConv2).InnerText))
                    {
                        temp.Add(_stringTabelle.Elements<SharedStringItem>().ElementAt(intConv2).InnerText);
                    }
                }
            }
            if (temp.Count == 0)
            {
                temp.Add(InvConvProfiltyp(form));
            }
            return temp;
        }

        /// <summary>
        /// Filters by the Profiltyp property, not by a parameter, so that property must be set
        /// first; a null Profiltyp counts as I. Keeps the distinct Bezeichnung texts of that form
        /// that contain profilreihe as a case-sensitive substring, so an empty profilreihe returns
        /// every name of the form. With no match the list holds profilreihe itself.
        /// </summary>
        public List<string> GetProfilnamen(string profilreihe)
        {
            if (_profilTabellen == null)
            {
                OpenProfilTabelle();
                ReadProfilTabelle();
            }
            List<string> temp = new List<string>();
            foreach (Row row in _blattData.Elements<Row>())
            {
                int.TryParse(row.ElementAt(_headerIds["Form"]).InnerText, out int intConv);
                if (_stringTabelle.Elements<SharedStringItem>().ElementAt(intConv).InnerText == ConvProfiltyp(Profiltyp).ToString())
                {
                    int.TryParse(row.ElementAt(_headerIds["Bezeichnung"]).InnerText, out int intConv2);
                    if (_stringTabelle.Elements<SharedStringItem>().ElementAt(intConv2).InnerText.Contains(profilreihe))
                    {
                        if (!temp.Contains(_stringTabelle.Elements<SharedStringItem>().ElementAt(intConv2).InnerText))
                        {
                            temp.Add(_stringTabelle.Elements<SharedStringItem>().ElementAt(intConv2).InnerText);
                        }
                    }
                }
            }
            if (temp.Count == 0)
            {
                temp.Add(profilreihe);
            }
            return temp;
        }

        public void MakeGirderPointsTt(float h, float b, float t, float s, float r)
        {
            _tempArray = new float[28, 2];
            _tempArray[0, 0] = -s / 2.0f;
            _tempArray[0, 1] = 0;
            // x=-s/2,y=-h/2+t bei rq (-s / 2 - r,-H / 2+t+r)
            _tempArrayRad = MakeRPoints(-s / 2.0f - r, -h / 2.0f + t + r, r, 1);
            _tempArray[1, 0] = _tempArrayRad[0, 0];
            _tempArray[1, 1] = _tempArrayRad[0, 1];
            _tempArray[2, 0] = _tempArrayRad[1, 0];
            _tempArray[2, 1] = _tempArrayRad[1, 1];
            _tempArray[3, 0] = _tempArrayRad[2, 0];
            _tempArray[3, 1] = _tempArrayRad[2, 1];
            _tempArray[4, 0] = _tempArrayRad[3, 0];
            _tempArray[4, 1] = _tempArrayRad[3, 1];

            _tempArray[5, 0] = -b / 2.0f;
            _tempArray[5, 1] = -h / 2.0f + t;
            _tempArray[6, 0] = -b / 2.0f;
            _tempArray[6, 1] = -h / 2.0f;
            _tempArray[7, 0] = b / 2.0f;
            _tempArray[7, 1] = -h / 2.0f;
            _tempArray[8, 0] = b / 2.0f;
            _tempArray[8, 1] = -h / 2.0f + t;

            // The right fillet is stored in reverse order: its 90° point goes to 9 next to the
            // flange and its 0° point to 12 on the web, so the outline keeps running in one
            // direction.
            _tempArrayRad = MakeRPoints(s / 2.0f + r, -h / 2.0f + t + r, r, 2);
            _tempArray[12, 0] = _tempArrayRad[0, 0];
            _tempArray[12, 1] = _tempArrayRad[0, 1];
            _tempArray[11, 0] = _tempArrayRad[1, 0];
            _tempArray[11, 1] = _tempArrayRad[1, 1];
            _tempArray[10, 0] = _tempArrayRad[2, 0];
            _tempArray[10, 1] = _tempArrayRad[2, 1];
            _tempArray[9, 0] = _tempArrayRad[3, 0];
            _tempArray[9, 1] = _tempArrayRad[3, 1];

            _tempArray[13, 0] = s / 2.0f;
            _tempArray[13, 1] = 0;
            // 'Spiegeln am 1.Quadranten
            for (int i = 0; i <= 13; i++)
            {
                _tempArray[i + 14, 0] = _tempArray[i, 0];
                _tempArray[i + 14, 1] = -_tempArray[i, 1];
            }
            // Poly
            GirderPoly1 = new List<PointF>();
            // The result is two open 14-point polylines, lower half and upper half; each starts
            // and ends on y = 0, and neither repeats its first point.
            for (int i = 0; i < 14; i++)
            {
                GirderPoly1.Add(new PointF(_tempArray[i, 0], _tempArray[i, 1]));
            }
            GirderPoly2 = new List<PointF>();
            for (int i = 14; i < 28; i++)
            {
                GirderPoly2.Add(new PointF(_tempArray[i, 0], _tempArray[i, 1]));
            }
        }

        /// <summary>
        /// Outlines two channels back to back with a gap d between their backs and the flanges
        /// pointing outward. s is the web thickness, b the channel width measured from its back, t
        /// the flange thickness and r the fillet radius. Points 0 to 8 trace the lower half of the
        /// left channel, from its inner web face at y = 0 to its back at y = 0.
        /// </summary>
        public void MakeGirderPointsUu(float h, float b, float t, float s, float r, float d)
        {
            _tempArray = new float[36, 2];
            // For d = 10, s = 6, b = 80: point 0 is at x = -11, the flange tip at x = -85 and the
            // back at x = -5.
            _tempArray[0, 0] = -d / 2.0f - s;
            _tempArray[0, 1] = 0;
            _tempArrayRad = MakeRPoints(-d / 2.0f - s - r, -h / 2.0f + t + r, r, 1);
            _tempArray[1, 0] = _tempArrayRad[0, 0];
            _tempArray[1, 1] = _tempArrayRad[0, 1];
            _tempArray[2, 0] = _tempArrayRad[1, 0];
            _tempArray[2, 1] = _tempArrayRad[1, 1];
            _tempArray[3, 0] = _tempArrayRad[2, 0];
            _tempArray[3, 1] = _tempArrayRad[2, 1];
            _tempArray[4, 0] = _tempArrayRad[3, 0];
            _tempArray[4, 1] = _tempArrayRad[3, 1];

            _tempArray[5, 0] = -d / 2.0f - b;
            _tempArray[5, 1] = -h / 2.0f + t;
            _tempArray[6, 0] = -d / 2.0f - b;
            _tempArray[6, 1] = -h / 2.0f;
            _tempArray[7, 0] = -d / 2.0f;
            _tempArray[7, 1] = -h / 2.0f;
            _tempArray[8, 0] = -d / 2.0f;
            _tempArray[8, 1] = 0;
            // Points 9 to 17 are points 8 down to 0 mirrored in y, so the left outline closes: 9
            // repeats 8 and 17 repeats 0, both lying on y = 0.
            int j = 8;
            for (int i = 9; i <= 17; i++)
            {
                _tempArray[i, 0] = _tempArray[j, 0];
                _tempArray[i, 1] = -_tempArray[j, 1];
                j--;
            }
            // Points 18 to 26 mirror points 0 to 8 in x, giving the right channel's lower half.
            j = 0;
            for (int i = 18; i <= 26; i++)
            {
                _tempArray[i, 0] = -_tempArray[j, 0];
                _tempArray[i, 1] = _tempArray[j, 1];
                j++;
            }
            // Points 27 to 35 mirror points 8 down to 0 in both axes, closing the right channel
            // the same way.
            j = 8;
            for (int i = 27; i <= 35; i++)
            {
                _tempArray[i, 0] = -_tempArray[j, 0];
                _tempArray[i, 1] = -_tempArray[j, 1];
                j--;
            }
            // Poly
            GirderPoly1 = new List<PointF>();
            // GirderPoly1 gets the 18 points of the left channel and GirderPoly2 those of the
            // right.
            for (int i = 0; i < 18; i++)
            {
                GirderPoly1.Add(new PointF(_tempArray[i, 0], _tempArray[i, 1]));
            }
            GirderPoly2 = new List<PointF>();
            for (int i = 18; i < 36; i++)
            {
                GirderPoly2.Add(new PointF(_tempArray[i, 0], _tempArray[i, 1]));
            }
        }

        /// <summary>
        /// Outlines a rectangular hollow section centred at the origin, b wide and h high, with
        /// wall t and inner corner radius r. Both contours use the same four corner centres, so the
        /// outer corners, of radius r + t, stay concentric with the inner ones. With r = 0 each
        /// inner corner collapses to four copies of one point.
        /// </summary>
        public void MakeGirderPointsRecTube(float h, float b, float t, float r)
        {
            _tempArray = new float[34, 2];
            // The corner centres are inset by t + r from the outer faces, and the x2 to x5 and y2
            // to y5 pairs give the four sign combinations. Example b = 120, h = 200, t = 8, r = 8:
            // x1 = 60 - 16 = 44 and y1 = 100 - 16 = 84.
            float x1 = b / 2.0f - t - r;
            float y1 = h / 2.0f - t - r;
            float x2 = -x1;
            float y2 = -y1;
            float x3 = x1;
            float y3 = -y1;
            float x4 = -x1;
            float y4 = y1;
            float x5 = x1;
            float y5 = y1;
            //links unten kreisbogen
            _tempArrayRad = MakeRPoints(x2, y2, r, 2);
            // For the example, inner point 0 lies on the left inner wall at (-52, -84) and point 3
            // on the bottom inner wall at (-44, -92).
            _tempArray[0, 0] = _tempArrayRad[0, 0];
            _tempArray[0, 1] = _tempArrayRad[0, 1];
            _tempArray[1, 0] = _tempArrayRad[1, 0];
            _tempArray[1, 1] = _tempArrayRad[1, 1];
            _tempArray[2, 0] = _tempArrayRad[2, 0];
            _tempArray[2, 1] = _tempArrayRad[2, 1];
            _tempArray[3, 0] = _tempArrayRad[3, 0];
            _tempArray[3, 1] = _tempArrayRad[3, 1];

            // Arcs for the other corners are stored in reverse where needed, so the contour runs
            // left wall, bottom, right wall, top and back to the left wall without doubling back.
            _tempArrayRad = MakeRPoints(x3, y3, r, 1);
            _tempArray[7, 0] = _tempArrayRad[0, 0];
            _tempArray[7, 1] = _tempArrayRad[0, 1];
            _tempArray[6, 0] = _tempArrayRad[1, 0];
            _tempArray[6, 1] = _tempArrayRad[1, 1];
            _tempArray[5, 0] = _tempArrayRad[2, 0];
            _tempArray[5, 1] = _tempArrayRad[2, 1];
            _tempArray[4, 0] = _tempArrayRad[3, 0];
            _tempArray[4, 1] = _tempArrayRad[3, 1];

            _tempArrayRad = MakeRPoints(x5, y5, r, 4);
            _tempArray[8, 0] = _tempArrayRad[0, 0];
            _tempArray[8, 1] = _tempArrayRad[0, 1];
            _tempArray[9, 0] = _tempArrayRad[1, 0];
            _tempArray[9, 1] = _tempArrayRad[1, 1];
            _tempArray[10, 0] = _tempArrayRad[2, 0];
            _tempArray[10, 1] = _tempArrayRad[2, 1];
            _tempArray[11, 0] = _tempArrayRad[3, 0];
            _tempArray[11, 1] = _tempArrayRad[3, 1];

            _tempArrayRad = MakeRPoints(x4, y4, r, 3);
            _tempArray[15, 0] = _tempArrayRad[0, 0];
            _tempArray[15, 1] = _tempArrayRad[0, 1];
            _tempArray[14, 0] = _tempArrayRad[1, 0];
            _tempArray[14, 1] = _tempArrayRad[1, 1];
            _tempArray[13, 0] = _tempArrayRad[2, 0];
            _tempArray[13, 1] = _tempArrayRad[2, 1];
            _tempArray[12, 0] = _tempArrayRad[3, 0];
            _tempArray[12, 1] = _tempArrayRad[3, 1];

            // Point 16 repeats point 0, closing the inner contour.
            _tempArray[16, 0] = _tempArray[0, 0];
            _tempArray[16, 1] = _tempArray[0, 1];

            //links unten kreisbogen
            _tempArrayRad = MakeRPoints(x2, y2, r + t, 2);
            // Outer contour with radius r + t; for the example point 17 is (-60, -84), on the
            // outer left face.
            _tempArray[17, 0] = _tempArrayRad[0, 0];
            _tempArray[17, 1] = _tempArrayRad[0, 1];
            _tempArray[18, 0] = _tempArrayRad[1, 0];
            _tempArray[18, 1] = _tempArrayRad[1, 1];
            _tempArray[19, 0] = _tempArrayRad[2, 0];
            _tempArray[19, 1] = _tempArrayRad[2, 1];
            _tempArray[20, 0] = _tempArrayRad[3, 0];
            _tempArray[20, 1] = _tempArrayRad[3, 1];

            _tempArrayRad = MakeRPoints(x3, y3, r + t, 1);
            _tempArray[24, 0] = _tempArrayRad[0, 0];
            _tempArray[24, 1] = _tempArrayRad[0, 1];
            _tempArray[23, 0] = _tempArrayRad[1, 0];
            _tempArray[23, 1] = _tempArrayRad[1, 1];
            _tempArray[22, 0] = _tempArrayRad[2, 0];
            _tempArray[22, 1] = _tempArrayRad[2, 1];
            _tempArray[21, 0] = _tempArrayRad[3, 0];
            _tempArray[21, 1] = _tempArrayRad[3, 1];

            _tempArrayRad = MakeRPoints(x5, y5, r + t, 4);
            _tempArray[25, 0] = _tempArrayRad[0, 0];
            _tempArray[25, 1] = _tempArrayRad[0, 1];
            _tempArray[26, 0] = _tempArrayRad[1, 0];
            _tempArray[26, 1] = _tempArrayRad[1, 1];
            _tempArray[27, 0] = _tempArrayRad[2, 0];
            _tempArray[27, 1] = _tempArrayRad[2, 1];
            _tempArray[28, 0] = _tempArrayRad[3, 0];
            _tempArray[28, 1] = _tempArrayRad[3, 1];

            _tempArrayRad = MakeRPoints(x4, y4, r + t, 3);
            _tempArray[32, 0] = _tempArrayRad[0, 0];
            _tempArray[32, 1] = _tempArrayRad[0, 1];
            _tempArray[31, 0] = _tempArrayRad[1, 0];
            _tempArray[31, 1] = _tempArrayRad[1, 1];
            _tempArray[30, 0] = _tempArrayRad[2, 0];
            _tempArray[30, 1] = _tempArrayRad[2, 1];
            _tempArray[29, 0] = _tempArrayRad[3, 0];
            _tempArray[29, 1] = _tempArrayRad[3, 1];

            // Point 33 repeats point 17, closing the outer contour.
            _tempArray[33, 0] = _tempArray[17, 0];
            _tempArray[33, 1] = _tempArray[17, 1];
            // Poly
            GirderPoly1 = new List<PointF>();
            // Each list gets 17 points: GirderPoly1 the inner contour and GirderPoly2 the outer.
            for (int i = 0; i < 17; i++)
            {
                GirderPoly1.Add(new PointF(_tempArray[i, 0], _tempArray[i, 1]));
            }
            GirderPoly2 = new List<PointF>();
            for (int i = 17; i < 34; i++)
            {
                GirderPoly2.Add(new PointF(_tempArray[i, 0], _tempArray[i, 1]));
            }
        }

        /// <summary>
        /// Returns four points at 0°, 30°, 60° and 90° on a quarter circle of radius r around (x,
        /// y). q picks the signs of the offsets: 1 is (+x, -y), 2 is (-x, -y), 3 is (-x, +y) and 4
        /// is (+x, +y). Point 0 always lies on the horizontal through the centre, and point 3 lies
        /// on the vertical up to the rounding of cos 90°.
        /// </summary>
        private static float[,] MakeRPoints(float x, float y, float r, int q)
        {
            float[,] tempArray = new float[4, 2];
            tempArray[0, 0] = r * (float)Math.Cos(0);             //x= 0° rad
            tempArray[0, 1] = r * (float)Math.Sin(0);             //y=0° in rad
            // For r = 12 the offsets are (12, 0), (10.39, 6), (6, 10.39) and (0, 12) before the
            // quadrant signs are applied.
            tempArray[1, 0] = r * (float)Math.Cos(Math.PI / 6.0);
            tempArray[1, 1] = r * (float)Math.Sin(Math.PI / 6.0);
            tempArray[2, 0] = r * (float)Math.Cos(Math.PI / 3.0);
            tempArray[2, 1] = r * (float)Math.Sin(Math.PI / 3.0);
            tempArray[3, 0] = r * (float)Math.Cos(Math.PI / 2.0);
            tempArray[3, 1] = r * (float)Math.Sin(Math.PI / 2.0);

            // Any other q skips the shift and returns the raw offsets around the origin.
            switch (q)
            {
                case 1:
                    tempArray[0, 0] = x + tempArray[0, 0];
                    tempArray[1, 0] = x + tempArray[1, 0];
                    tempArray[2, 0] = x + tempArray[2, 0];
                    tempArray[3, 0] = x + tempArray[3, 0];
                    tempArray[0, 1] = y - tempArray[0, 1];
                    tempArray[1, 1] = y - tempArray[1, 1];
                    tempArray[2, 1] = y - tempArray[2, 1];
                    tempArray[3, 1] = y - tempArray[3, 1];
                    break;

                case 2:
                    tempArray[0, 0] = x - tempArray[0, 0];
                    tempArray[1, 0] = x - tempArray[1, 0];
                    tempArray[2, 0] = x - tempArray[2, 0];
                    tempArray[3, 0] = x - tempArray[3, 0];
                    tempArray[0, 1] = y - tempArray[0, 1];
                    tempArray[1, 1] = y - tempArray[1, 1];
                    tempArray[2, 1] = y - tempArray[2, 1];
                    tempArray[3, 1] = y - tempArray[3, 1];
                    break;

                case 3:
                    tempArray[0, 0] = x - tempArray[0, 0];
                    tempArray[1, 0] = x - tempArray[1, 0];
                    tempArray[2, 0] = x - tempArray[2, 0];
                    tempArray[3, 0] = x - tempArray[3, 0];
                    tempArray[0, 1] = y + tempArray[0, 1];
                    tempArray[1, 1] = y + tempArray[1, 1];
                    tempArray[2, 1] = y + tempArray[2, 1];
                    tempArray[3, 1] = y + tempArray[3, 1];
                    break;

                case 4:
                    tempArray[0, 0] = x + tempArray[0, 0];
                    tempArray[1, 0] = x + tempArray[1, 0];
                    tempArray[2, 0] = x + tempArray[2, 0];
                    tempArray[3, 0] = x + tempArray[3, 0];
                    tempArray[0, 1] = y + tempArray[0, 1];
                    tempArray[1, 1] = y + tempArray[1, 1];
                    tempArray[2, 1] = y + tempArray[2, 1];
                    tempArray[3, 1] = y + tempArray[3, 1];
                    break;
            }
            return tempArray;
        }
    }
}
