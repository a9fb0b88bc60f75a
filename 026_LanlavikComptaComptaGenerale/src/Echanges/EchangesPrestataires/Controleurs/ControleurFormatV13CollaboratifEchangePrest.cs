using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    /// <summary>
    /// Base for version 13 checks that also need the column and folder store besides the definition
    /// and data supplier.
    /// </summary>
    public abstract class ControleurFormatV13CollaboratifEchangePrest : ControleurFormatV13EchangePrestBase
    {
        #region Propriétés
        /// <summary>
        /// Propriété protected pour l'entrepotDonnees
        /// </summary>
        protected EntrepotDonneesEchangePrest EntrepotDonnees { get; private set; }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut de la classe contrôleur V13
        /// </summary>
        /// <param name="definition">paramétrage de la définition du V13</param>
        /// <param name="fournisseur">le fournisseur de données</param>
        /// <param name="entrepotDonnees">l'entrepot de colonnes / répertoires</param>
        protected ControleurFormatV13CollaboratifEchangePrest(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(definition, fournisseur)
        {
            // Stored as given with no null check; the setter is private, so derived checks can
            // read it but never replace it.
            EntrepotDonnees = entrepotDonnees;
        }
        #endregion

    }
}
