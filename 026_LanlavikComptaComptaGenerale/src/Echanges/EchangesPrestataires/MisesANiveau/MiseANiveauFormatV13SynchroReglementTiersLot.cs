namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;

    /// <summary>
    /// Mise à niveau du contenu d'un échange prestataires de type Règlement tiers lot.
    /// </summary>
    public class MiseANiveauFormatV13SynchroReglementTiersLot : MiseANiveauFormatV13ReglementTiersLot
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MiseANiveauFormatV13SynchroReglementTiersLot"/>.
        /// </summary>
        /// <param name="fournisseur">Fournisseur des données des échanges prestataires.</param>
        /// <param name="definition">La définition du format V13.</param>
        public MiseANiveauFormatV13SynchroReglementTiersLot(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition)
            : base(fournisseur, definition)
        {
        }

        /// <summary>
        /// Permet de récupérer l'indentifiant pour la construction du message en cas de conflit sur 
        /// la création du règlement pour le client.
        /// </summary>
        ///  <returns>L'indentifiant du message à retourner en cas de conflit sur le lot de règlement lors d'une synchronisation.</returns>
        protected override string ObtenirMessageIdConflitReglementTiersLot()
        {
            // Only this key differs from the base class, which still handles the payment-batch
            // conflict itself. The returned value is the identifier of the sync-specific message,
            // not its text, so it must name an existing message.
            return "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ConflitLotReglementSynchro";
        }
    }
}
