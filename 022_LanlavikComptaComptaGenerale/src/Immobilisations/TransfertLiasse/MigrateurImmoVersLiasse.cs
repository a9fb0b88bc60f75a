/*
 * Moves the fixed-asset figures of one exercise into a dossier's financial statements. Transferer
 * asks the web connector for the exercise data and converts each item with
 * MigrateurImmoVersLiasseRules. It may append one extra item built from the converted list, then
 * hands the list to ITransfertLiasseImmobilisationService. Each step runs only while the
 * accumulated result is a success. An empty list ends the process without sending anything.
 */
using Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertLiasse
{
    public class MigrateurImmoVersLiasse
    {
        #region Champs
        private readonly IConnecteurImmobilisationsWeb _connecteur;
        #endregion

        #region Constructeur

        public MigrateurImmoVersLiasse(IConnecteurImmobilisationsWeb connecteur)
        {
            // The connector is the only data source, so a null one is rejected at construction
            // rather than at the first transfer.
            Requires.NotNull(connecteur, nameof(connecteur));

            _connecteur = connecteur;
        }
        #endregion

        #region Méthodes publiques
        public BusinessResult Transferer(Guid exerciceId,
                                         Guid dossierId)
        {
            BusinessResult resultat = new BusinessResult();

            var brRecupDonnees = RecupererDonneesImmo(exerciceId);
            resultat.Merge(brRecupDonnees);

            // A null or empty list is not an error: the method then returns a success without
            // calling the transfer service.
            if (resultat.IsSuccess && brRecupDonnees.Value.IsNotNullOrEmpty())
            {
                BusinessResult brTransfert = ServiceProviderHelper<ITransfertLiasseImmobilisationService>.Instance.Transferer(brRecupDonnees.Value, dossierId);
                resultat.Merge(brTransfert);
            }

            return resultat;
        } 
        #endregion

        #region Méthodes privées
        private BusinessResult<List<ImmobilisationDonneesEtatsFinanciers>> RecupererDonneesImmo(Guid exerciceId)
        {
            BusinessResult<List<ImmobilisationDonneesEtatsFinanciers>> resultat = new BusinessResult<List<ImmobilisationDonneesEtatsFinanciers>>();

            // Obtenir les données des immos avec l'API Immo
            var brRecuperationDonneesImmo = this._connecteur.ObtenirInformationsPourTransfertLiasse(exerciceId).Result;
            resultat.Merge(brRecuperationDonneesImmo);

            if (resultat.IsSuccess && brRecuperationDonneesImmo.Value.IsNotNullOrEmpty())
            {
                // Convertir la liste de FinancialStatesData en ImmobilisationDonneesEtatsFinanciers
                resultat.Value = this.ConvertirListeFinancialStatesDataEnListeImmobilisationDonneesEtatsFinanciers(brRecuperationDonneesImmo.Value);

                // Ajouter un élément avec des cumules à 0 contenant sur l'exercice des cessions
                ImmobilisationDonneesEtatsFinanciers immoAvecCumulCedee = MigrateurImmoVersLiasseRules.DonnerImmoAvecCumulCedee(resultat.Value);                
                // When the rules return null, the list is sent as converted, with exactly one item
                // per source item.
                if(immoAvecCumulCedee != null)
                {
                    resultat.Value.Add(immoAvecCumulCedee);
                }
            }                

            return resultat;
        }

        private List<ImmobilisationDonneesEtatsFinanciers> ConvertirListeFinancialStatesDataEnListeImmobilisationDonneesEtatsFinanciers(IEnumerable<FinancialStatesData> listeFinancialStatesData)
        {
            List<ImmobilisationDonneesEtatsFinanciers> listeImmobilisationDonneesEtatsFinanciers = new List<ImmobilisationDonneesEtatsFinanciers>();

            // The output keeps the enumeration order of the source data, one converted item per
            // input item.
            foreach (FinancialStatesData dataFinancial in listeFinancialStatesData)
            {
                listeImmobilisationDonneesEtatsFinanciers.Add(MigrateurImmoVersLiasseRules.ConvertirFinancialStatesDataEnImmobilisationDonneesEtatsFinanciers(dataFinancial));
            }

            return listeImmobilisationDonneesEtatsFinanciers;
        }
        #endregion
    }
}
