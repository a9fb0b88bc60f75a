using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Rights;
using Lanlavik.Windows.Controls;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// The VAT variant of the account grid limits the filter to accounts that accept a VAT code and
    /// loads them at editing content level.
    /// </summary>
    public class SaisiePlanComptableTVAModule : SaisiePlanComptableTableauModuleBase
    {
        #region Propriétés
        /// <summary>
        /// Le titre de la fenêtre
        /// </summary>
        public override string TitreFenetre
        {
            get
            {
                // The UI culture is used to pick and format the title, while the filter title uses
                // the current culture.
                CultureInfo cultureInfo = CultureInfo.CurrentUICulture;
                return string.Format(cultureInfo,
                   ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisiePlanComptableTVA.Title", cultureInfo),
                   InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeAlphaExerciceParDefaut);
            }
        }

        #endregion
        #region Méthode(s)

        /// <summary>
        /// Initialisation du filtre par défaut de la saisie du plan comptable
        /// </summary>
        /// <param name="filtrePC">Le filtre</param>
        protected override void InitialiserFiltreDefaut(FiltrePlanComptable filtrePC)
        {
            // The base defaults run first, so the file, year and bounds are set before the VAT
            // criterion is added.
            base.InitialiserFiltreDefaut(filtrePC);
            filtrePC.AccepteCodeTVA = true;
        }

        /// <summary>
        /// Donne le niveau de contenu qui doit être rempli lors du chargement des comptes.
        /// </summary>
        /// <returns></returns>
        protected override NiveauContenuCompte DonnerNiveauContenuCompte()
        {
            // The editing level is used both when loading and when saving, so the two stay
            // consistent.
            return NiveauContenuCompte.All;
        }
        #endregion
    }
}
