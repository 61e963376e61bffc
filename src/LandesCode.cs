namespace Ixlavio.Common.Lokalisierung
{
    /// <summary>
    /// Country codes; each name is the name of its sheet in the section tables.
    /// </summary>
    public enum LandesCode
    {
        de_de,
        de_at,
        de_ch
    }
}
