namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Type de relation entre classes métier
    /// </summary>
    public enum EnumTypeRelation
    {
        Classique,
        ClasseToClasse,
        RelationnuplaireEntiteOuClasse
    }
}
