namespace Ixlavio.Calculation.Isokorb.KST.GirderData
{
    /// <summary>
    /// Section forms; each name is the text of the Form column in the section tables.
    /// </summary>
    public enum ProfilFormTyp
    {
        I,
        U,
        Rq,
        Kq
    }
}
