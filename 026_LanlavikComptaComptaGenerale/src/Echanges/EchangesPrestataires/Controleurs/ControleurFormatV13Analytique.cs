using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    /// <summary>
    /// Contrôleur du format V13 pour les dernières versions d'échanges prestataires
    /// On valide l'ensemble des données en amont avant de réaliser le traitement
    /// </summary>
    public class ControleurFormatV13Analytique : ControleurFormatV13EchangePrestBase
    {
        /// <summary>
        /// Constructeur du contrôleur Format V13 analytique d'échange prestataire
        /// </summary>
        /// <param name="definition">Définition du format 13 d'échanges prestataires</param>
        /// <param name="fournisseur">Fournisseur de données des échanges prestataires</param>
        public ControleurFormatV13Analytique(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur)
            : base(definition, fournisseur)
        {
        }

        /// <summary>
        /// Contrôle les informations qui sont liées au lien V13 analytique
        /// </summary>
        /// <param name="container">le container représentant le lien V13 Analytique</param>
        /// <returns>un BusinessResult traduisant le succès ou l'échec des contrôles</returns>
        protected override BusinessResult Controler(IDataTransferContainer container)
        {
            // One result is shared by all three sections. Each loop returns on the first failure,
            // so a section runs only when every earlier section passed.
            BusinessResult result = new BusinessResult();

            EchangeAnaQuantite employeURI = new EchangeAnaQuantite();
            foreach (IDataTransferContainerRow ligne in container[employeURI.NomEntite])
            {
                Quantite unite = ligne.Field<Quantite>(CstEchangePrest.ENTITE);

                result.Merge(QuantiteRules.ControlerQuantite(unite));
                // The value is checked against the unit's own format, so both checks apply to the
                // same row before the failure test.
                result.Merge(QuantiteRules.ControlerValeurFormat(unite, unite.Format));

                // Stop at the first failing unit; no activity or distribution is checked after it.
                if (!result.IsSuccess) return result;
            }

            EchangeAnaActivite employeActi = new EchangeAnaActivite();
            foreach (IDataTransferContainerRow ligneActi in container[employeActi.NomEntite])
            {
                Activite activite = ligneActi.Field<Activite>(CstEchangePrest.ENTITE);
                result.Merge(ActiviteRules.ControlerActivite(activite));

                if (!result.IsSuccess)
                {
                    // Falls back to an empty code when the activity or its code is missing, so the
                    // prefix is still added.
                    string codeActivite = string.Empty;
                    if (activite != null && activite.CodeActivite != null)
                    {
                        codeActivite = activite.CodeActivite.Code;
                    }

                    // The prefix is read in the current UI culture and names the failing activity
                    // code, which the other sections do not add.
                    Fournisseur.AjouterPrefixeMessageErreurAnalytique(result,
                        ApplicationResources.Instance.GetStringByLanguage(
                        "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PrefixeErreurAnalytiqueEchPrest", CultureInfo.CurrentUICulture), codeActivite);
                    return result;
                }
            }

            // Distributions are checked only once all units and activities have passed.
            EchangeAnaRepartitionActi employeRepartition = new EchangeAnaRepartitionActi();
            foreach (IDataTransferContainerRow ligneRepart in container[employeRepartition.NomEntite])
            {
                RepartitionActivite repAct = ligneRepart.Field<RepartitionActivite>(CstEchangePrest.ENTITE);
                result.Merge(RepartitionActiviteRules.ControlerValiditeRepartitionActivite(repAct));

                if (!result.IsSuccess) return result;
            }

            // With no rows in any section, the untouched initial result is returned.
            return result;
        }
    }
}
