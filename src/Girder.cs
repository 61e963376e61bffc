/*
 * Plain data holder for one girder's cross-section, with name and dimensions in millimetres as
 * freely settable properties that do no validation or calculation. The Category and Description
 * attributes let tools that read them, such as a property grid, show all properties under one
 * group with German captions.
 */
using System.ComponentModel;

namespace Ixlavio.Calculation.Isokorb.KST.GirderData
{
    /// <summary>
    /// Klasse Girder - Trägerdaten 
    /// </summary>
    public class Girder
    {
        [Category("0 AktuelleTräger"), Description("Name des Trägers")]
        public string AktTraegerName { get; set; }

        [Category("0 AktuelleTräger"), Description("Nennhöhe des Trägers in mm")]
        public double AktHn { get; set; }

        [Category("0 AktuelleTräger"), Description("reale Höhe des Trägers in mm")]
        public double AktHoehe { get; set; }

        [Category("0 AktuelleTräger"), Description("Breite des Trägers in mm")]
        public double AktBreite { get; set; }

        [Category("0 AktuelleTräger"), Description("Dicke des Stegs in mm")]
        public double AktStegDicke { get; set; }

        [Category("0 AktuelleTräger"), Description("Dicke des Flansches in mm")]
        public double AktFlanschDicke { get; set; }

        [Category("0 AktuelleTräger"), Description("Radius zwischen Flansch und Steg in mm")]
        public double AktRadius { get; set; }

        /// <summary>
        /// Nothing here derives this value from the other properties, so it must be set alongside
        /// them; for example, height 200, flange 10 and radius 15 give 200 - 20 - 30 = 150.
        /// </summary>
        [Category("0 AktuelleTräger"), Description("Träger Höhe - 2 x FlanschDicke -  2 x Radius")]
        public double AktH1 { get; set; }
    }
}
