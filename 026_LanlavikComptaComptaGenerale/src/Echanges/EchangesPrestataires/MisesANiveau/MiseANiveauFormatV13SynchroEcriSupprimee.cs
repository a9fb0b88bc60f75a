namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Data;

    /// <summary>
    /// Mise à niveau du contenu d'un échange prestataires de type Ecriture supprimee lors d'une synchronisation.
    /// </summary>
    public class MiseANiveauFormatV13SynchroEcriSupprimee : MiseANiveauFormatV13EcriSupprimee
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MiseANiveauFormatV13SynchroEcriSupprimee"/>.
        /// </summary>
        /// <param name="fournisseur">Fournisseur des données des échanges prestataires.</param>
        /// <param name="definition">La définition du format V13.</param>
        /// <param name="entrepotDonnees">Répertoire des données desdits échanges.</param>
        public MiseANiveauFormatV13SynchroEcriSupprimee(
            IFournisseurDonneesEchangePrest fournisseur, 
            DefinitionFormatV13EchangePrest definition, 
            EntrepotDonneesEchangePrest entrepotDonnees)
            : base(fournisseur, definition, entrepotDonnees)
        {
        }

        #region Methodes protégées virtuelles

        /// <summary>
        /// Contrôle préalable à la suppression d'une écriture : lors d'une synchronisation, la suppression est toujours acceptée.
        /// </summary>
        /// <param name="ecriture">Ligne ecriture courante</param>
        /// <returns> Correspond au resultat du controle preslable à la suppression de l'écriture </returns>
        protected override BusinessResult<bool> ControlePrealableSuppression(Ecriture ecriture)
        {
            // This replaces the prior deletion check of the base class. During a synchronisation
            // every received deletion is accepted, whatever the state of the entry. The result
            // carries Value true and no message, so this step never reports anything for the
            // entry.
            return new BusinessResult<bool>() { Value = true };
        }

        #endregion
    }
}
