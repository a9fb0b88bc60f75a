namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Type d'une feuille de travail de révision : édition ou tableur, et les autres natures de feuille.
    /// </summary>
    public enum TypeFeuilTrv
    {
        Edition,
        Tableur,
        Feuille,
        Ecriture,
        Criteres,
        FeuilleTravailComplexe,
        FeuilletravailSimple,
        ClassiqueSimple,
        Normale,
        Ordinaire,
        Libre,
        Multipliable,
        FeuillePageBilan
    }
}
