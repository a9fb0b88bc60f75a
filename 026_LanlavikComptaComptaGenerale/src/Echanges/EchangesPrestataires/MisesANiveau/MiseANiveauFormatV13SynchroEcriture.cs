namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Data;
    using Lanlavik.Data.Transfer;

    /// <summary>
    /// Mise à niveau du contenu d'un échange prestataires de type Ecriture ajoutée/modifiée lors d'une synchronisation.
    /// Ne réalise aucun contrôle préalable afin de ne pas bloquer le processus de synchronisation.
    /// </summary>
    public class MiseANiveauFormatV13SynchroEcriture : MiseANiveauFormatV13Ecriture
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MiseANiveauFormatV13SynchroEcriture"/>.
        /// </summary>
        /// <param name="fournisseur">Fournisseur des données des échanges prestataires.</param>
        /// <param name="definition">La définition du format V13.</param>
        /// <param name="entrepotDonnees">Répertoire des données desdits échanges.</param>
        public MiseANiveauFormatV13SynchroEcriture(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(fournisseur, definition, entrepotDonnees)
        {
        }

        #region Methodes protégées virtuelles

        /// <summary>
        /// Réalise le contrôle préalable à la création
        /// </summary>
        /// <param name="ligneEcriture">Ligne d'écriture courante.</param>
        /// <param name="ecritureCourante">Ecriture courante</param>
        /// <returns>Le résultat métier de la méthode de contrôle</returns>
        protected override BusinessResult<bool> ControlePrealableCreation(IDataTransferContainerRow ligneEcriture, Ecriture ecritureCourante)
        {
            // This replaces the prior creation check, so no check runs during a synchronisation.
            // Every entry line is accepted, whatever its content or the current entry. The result
            // is always Value true with no message, so this step never stops the synchronisation
            // for a given line.
            return new BusinessResult<bool>() { Value = true };
        } 
        #endregion
    }
}
