namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Type de formule d'une donnée paramétrée
    /// </summary>
    public enum EnumTypeFormule
    {
        Calcul,
        ControleSaisie,
        FormuleExtraction,
        InitialisationSaisie,
        RepriseSaisie
    }
}
