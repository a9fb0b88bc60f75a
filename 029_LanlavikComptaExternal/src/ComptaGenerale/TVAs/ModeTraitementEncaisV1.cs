namespace Lanlavik.Compta.External.ComptaGenerale.TVAs
{
    /// <summary>
    /// Mode de traitement de la TVA sur encaissements d'une ligne de TVA des tiers
    /// </summary>
    public enum ModeTraitementEncaisV1
    {
        NonGere,
        Encaissement,
        Facture,
        EncaissementSurEncaissements
    }
}
