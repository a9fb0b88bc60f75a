/*
 * Identifiers that PrefWebTransfertAttribute ties to CO_PrefWebTransf properties. The 29 members
 * take implicit values 0 to 28 in declaration order, so inserting or moving one renumbers every
 * member after it.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Préférences du web-transfert.
    /// </summary>
    public enum PrefWebTranfert
    {
        TypeDestinataire,
        ClePartageTransfertWS,
        ModeEnvoiClientListeDisponible,
        PlanificationTransfert,
        PlanifierHeure,
        Actif,
        AjouterCodeCollaborateur,
        CollaborateurResponsableTransfert,
        Destinataire,
        DictionnaireNonIntegreDossier,
        EmailDestinataireCOLLA,
        FichierGenereDansPostTravail,
        ForcerDestinataire,
        IdModeEnvoi,
        IdSite,
        Identifiant,
        LocalCacheConfigDir,
        LocalisationApplicationEnvoi,
        LocalisationApplicationReception,
        LocalisationApplicationWebTransfert,
        ModesEnvoiDefaut,
        ModesEnvoiPossibles,
        MotDePasse,
        NomHoteLivecomptaWS,
        ServeurWebtransfert,
        TypeDestinataireTransfert,
        TypeStockageFichierGenere,
        /// <summary>
        /// URLWebTransfert (27) and UrlWebTransfert (28) differ only by case and are separate
        /// members. CO_PrefWebTransf uses the latter.
        /// </summary>
        URLWebTransfert,
        UrlWebTransfert
    }
}
