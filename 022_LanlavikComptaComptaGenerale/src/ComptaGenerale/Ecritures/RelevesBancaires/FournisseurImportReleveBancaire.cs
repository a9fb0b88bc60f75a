using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Fournit la logique métier pour l'import des relevés bancaires
    /// </summary>
    public class FournisseurImportReleveBancaire : Lanlavik.Data.BusinessDataProviderBase, IFournisseurImportReleveBancaire, IFournisseurDonneesEcritureAnalytique, IFournisseurInfosRapport, IFournisseurImportRelevesbancaireCommun
    {
        #region Proriétés

        /// <summary>
        /// Retourne le fournisseur de données sur les comptes bancaires
        /// </summary>
        private Lanlavik.CFGIP.General.Parametres.Tiers.CompteBancaireQueryDataProvider CompteBancaireQueryDataProvider
        {
            get
            {
                return this.InstanceFor<Lanlavik.CFGIP.General.Parametres.Tiers.CompteBancaireQueryDataProvider>();
            }
        }

        /// <summary>
        /// Retourne le fournisseur de données sur les TVA
        /// </summary>
        private TVADataProvider TvaDataProvider
        {
            get
            {
                return this.InstanceFor<TVADataProvider>(TVADataProvider.Description);
            }
        }

        /// <summary>
        /// Retourne le fournisseur de données sur les compte
        /// </summary>
        private CompteDataProvider CompteDataProvider
        {
            get
            {
                return this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }

        /// <summary>
        /// Retourne le fournisseur de données sur les exercices
        /// </summary>
        private ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                return this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Retourne le fournisseur de données sur les axes anlytiques
        /// </summary>
        private AxeDataProvider AxeDataProvider
        {
            get
            {
                return this.InstanceFor<AxeDataProvider>(AxeDataProvider.Description);
            }
        }

        /// <summary>
        /// Retourne le fournisseur de données sur les activités anlytiques
        /// </summary>
        private ActiviteDataProvider ActiviteDataProvider
        {
            get
            {
                return this.InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description);
            }
        }

        /// <summary>
        /// Retourne le fournisseur de données sur les quantites
        /// </summary>
        private QuantiteDataProvider QuantiteDataProvider
        {
            get
            {
                return this.InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description);
            }
        }

        #endregion

        #region Méthodes Publiques

        #region IFournisseurImportReleveBancaire Members

        /// <summary>
        /// Permet de charger les données d'un Tva
        /// </summary>
        /// <param name="dossierId">identifiant du dossier </param>
        /// <param name="codeTva">code Tva</param>
        /// <returns>Les données de la Tva</returns>
        public BusinessResult<TVA> DonnerTva(Guid dossierId, string codeTva)
        {
            return this.TvaDataProvider.ChargerTVA(dossierId, codeTva);
        }

        /// <summary>
        /// Permet de recharger la liste des comptes de l'exercice
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        public void RechargerListeCompteAsync(Guid dossierId, Guid exerciceId)
        {
            this.CompteDataProvider.RechargerListeCompteAsync(dossierId, exerciceId);
        }

        /// <summary>
        /// Permet de récupérer le code du dossier
        /// </summary>
        /// <param name="dossierId">identifiant de du dossier</param>
        /// <returns>le code du dossier</returns>
        public BusinessResult<String> DonnerCodeDossier(Guid dossierId)
        {
            // Value stays null when the folder is not found, even though the result can still be a
            // success.
            BusinessResult<String> retour = new BusinessResult<String>();


            BusinessResult<Dossier> resultChargerDossierCourant = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
            {
                retour.Merge(resultChargerDossierCourant);

                if (resultChargerDossierCourant.IsSuccess && resultChargerDossierCourant.Value != null)
                {
                    retour.Value = resultChargerDossierCourant.Value.Code;
                }
            }

            return retour;
        }

        /// <summary>
        /// Permet de vérifier l'existence d'un compte bancaire
        /// </summary>
        /// <param name="releveBancaire">Le relevé banccaire</param>
        /// <param name="dossierId">identifiants du dossier</param>
        /// <returns>l'identifiant du compte bancaire</returns>
        public BusinessResult<Guid> VerifierCompteBancaireExiste(IReleveBancaire releveBancaire, Guid dossierId)
        {
            // The result stays failed-free with Guid.Empty when no bank account matches, so
            // callers must test the value, not only IsSuccess.
            BusinessResult<Guid> retour = new BusinessResult<Guid>();

            // Cas particulier: si présence de 99999 à la place code d'établissement et code du guichet.
            if (String.Equals(releveBancaire.CodeGuichet, "99999") && String.Equals(releveBancaire.CodeEtablissement, "99999"))
            {
                var resultChargerListe = this.CompteBancaireQueryDataProvider.GetEntities(new Lanlavik.CFGIP.General.Tiers.CompteBancaireFiltreQuery() { TiersId = dossierId });
                retour.Merge(resultChargerListe);
                if (resultChargerListe.IsSuccess && resultChargerListe.Value != null)
                {
                    // Only the first account with that number is kept; duplicates beyond it are
                    // ignored.
                    var compteBancaire = resultChargerListe.Value.Where(cb => String.Equals(cb.NumeroCompte, releveBancaire.NumeroCompte, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    retour.Value = compteBancaire != null ? compteBancaire.Id : Guid.Empty;
                }
            }
            else
            {
                // Otherwise the lookup uses bank code, branch code and account number together,
                // and the data provider returns the account opened first when several match.
                var resultCompteBancaire = this.CompteBancaireQueryDataProvider.DonnerCompteBancaireOuvertEnPremier(dossierId, releveBancaire.CodeEtablissement, releveBancaire.CodeGuichet, releveBancaire.NumeroCompte);
                retour.Merge(resultCompteBancaire);

                if (resultCompteBancaire.IsSuccess && resultCompteBancaire.Value != null)
                {
                    retour.Value = resultCompteBancaire.Value.Id;
                }
            }

            return retour;
        }

        /// <summary>
        /// Permet de retourner l'identifiant du compte comptable
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="numeroCompte">numero du compte</param>
        /// <returns>l'identifiant du compte</returns>
        public BusinessResult<Guid> DonnerCompteId(Guid dossierId, Guid exerciceId, string numeroCompte)
        {
            BusinessResult<Guid> retour = new BusinessResult<Guid>();


            // The folder is loaded first because the account length it carries is needed to look
            // up or create the ledger account.
            BusinessResult<Dossier> resultChargerDossierCourant = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
            {
                retour.Merge(resultChargerDossierCourant);

                if (resultChargerDossierCourant.IsSuccess && resultChargerDossierCourant.Value != null)
                {
                    // Convert.ToInt16 throws OverflowException if the configured length exceeds
                    // 32767; the method does not catch it.
                    Int16 longueurCompte = System.Convert.ToInt16(resultChargerDossierCourant.Value.DossierParam.LongueurCompte);

                    // This call may create the account when the number is not found, so calling it
                    // has a side effect beyond a read.
                    var resultCompte = this.CompteDataProvider.ChargerCreerCompteParNumero(dossierId, exerciceId, numeroCompte, longueurCompte);
                    {
                        retour.Merge(resultCompte);

                        if (resultCompte.IsSuccess && resultCompte.Value != null)
                        {
                            retour.Value = resultCompte.Value.Id;
                        }
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Donner l'idenrifiant de l'exercice d'après une date
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="dateExo">date de l'exercice</param>
        /// <returns>Opération réussie avec l'identifiant de l'exercice. Opération échouée sinon</returns>
        public BusinessResult<Guid> DonnerExerciceId(Guid dossierId, DateTime dateExo)
        {
            BusinessResult<Guid> retour = new BusinessResult<Guid>();

            // Value stays Guid.Empty when no fiscal year covers the date.
            var resultExercice = this.ExerciceDataProvider.ChargerExerciceParDate(new FiltreExercice() { DossierId = dossierId }, dateExo);
            {
                retour.Merge(resultExercice);

                if (resultExercice.IsSuccess && resultExercice.Value != null)
                {
                    retour.Value = resultExercice.Value.Id;
                }
            }

            return retour;
        }

        /// <summary>
        /// Retourne la liste des axes analytique intermédiaire
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice N</param>
        /// <returns>la liste des axes</returns>
        public BusinessResult<System.Collections.Generic.IEnumerable<Axe>> DonnerListeAxe(Guid dossierId, Guid exerciceId)
        {
            // A null first argument passes no filter, so every axis of the fiscal year is
            // returned.
            return AxeDataProvider.ChargerListeAxe(null, dossierId, exerciceId);
        }

        public BusinessResult<Axe> DonnerAxeAnalytique(Guid dossierId, Guid exerciceId, string code)
        {
            return this.AxeDataProvider.ChargerAxe(dossierId, exerciceId, code);
        }

        public BusinessResult<Activite> DonnerActiviteAnalytique(Guid dossierId, Guid exerciceId, CodeActivite codeActivite)
        {
            return this.ActiviteDataProvider.ChargerActiviteParCode(dossierId, exerciceId, codeActivite);
        }

        /// <summary>
        /// Donner la quantité
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice N</param>
        /// <param name="code">code de la quantité</param>
        /// <returns>la quantité N</returns>
        public BusinessResult<Quantite> DonnerQuantiteAnalytique(Guid dossierId, Guid exerciceId, string code)
        {
            return this.QuantiteDataProvider.ChargerQuantiteParCode(dossierId, exerciceId, code);
        }


        /// <summary>
        /// Permet de charger la liste des quantités
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiants de l'exercice</param>
        /// <returns>la liste des quantité</returns>
        public BusinessResult<System.Collections.Generic.IEnumerable<Quantite>> DonnerListeQuantite(Guid dossierId, Guid exerciceId)
        {
            // A null first argument passes no filter, so every quantity of the fiscal year is
            // returned.
            return this.QuantiteDataProvider.ChargerListeQuantite(null, dossierId, exerciceId);
        }

        public BusinessResult<Activite> CreerActiviteDepuisEtalon(Guid dossierId, Guid exerciceId, CodeActivite codeActivite)
        {
            BusinessResult<Activite> retour = new BusinessResult<Activite>();
            // A new helper is built on each call rather than obtained through InstanceFor.
            FournisseurDonneesEcritureEtalons fournisseurEcritureEtalon = new FournisseurDonneesEcritureEtalons();

            var resulCreationActivite = fournisseurEcritureEtalon.CreerActivitesAnalytique(dossierId, exerciceId, codeActivite, null, null);
            {
                retour.Merge(resulCreationActivite);

                // The activity is reloaded by code only after creation succeeded, because the
                // creation result does not hand back the activity itself.
                if (retour.IsSuccess)
                {
                    var resultChargerActiviteN1 = this.DonnerActiviteAnalytique(dossierId, exerciceId, codeActivite);
                    {
                        retour.Merge(resultChargerActiviteN1);

                        if (resultChargerActiviteN1.IsSuccess)
                        {
                            retour.Value = resultChargerActiviteN1.Value;
                        }
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Enregistre l'activité en paramètre dans le dossier
        /// </summary>
        /// <param name="activite">L'activité à sauvegarder</param>
        /// <returns>résultat de l'opération</returns>
        public BusinessResult AjouterActivite(Activite activite)
        {
            // The single activity is wrapped in a list because the service only saves lists for
            // one folder, fiscal year and analytic axis.
            return ServiceProviderHelper<IActiviteService>.Instance.EnregistrerListeActivite(activite.DossierId, activite.ExerciceId, activite.AxeAnalytiqueId, new List<Activite>() { activite }, null, null, true, true);
        }
        #endregion

        #region IFournisseurImportRelevesbancaireCommun Members
        public int DomaineId
        {
            get { return Progiciel.ServiceModel.ClientContext.Current.DomainId; }
        }
        #endregion

        #region IFournisseurInfosRapport Members

        /// <summary>
        /// récupère le groupage du rapport, nullable
        /// </summary>
        public string Grouping
        {
            // No grouping is used for these reports.
            get { return null; }
        }

        /// <summary>
        /// récupère le code utilisateur courant
        /// </summary>
        public string UserCode
        {
            get { return Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login; }
        }

        /// <summary>
        /// récupère le nom de l'ordinateur courant
        /// </summary>
        public string ComputerName
        {
            get { return System.Environment.MachineName; }
        }

        /// <summary>
        /// récupère le type de traitement
        /// Pour les imports : EnumTreatmentType.WithoutImpactOnData
        /// Pour les exports et autres rapports : EnumTreatmentType.NoChangeOnData
        /// </summary>
        public EnumTreatmentType TreatmentType
        {
            // Imports report WithoutImpactOnData, unlike exports which use NoChangeOnData.
            get { return EnumTreatmentType.WithoutImpactOnData; }
        }

        /// <summary>
        /// récupère l'id fonctionnel du record service associé au traitement, nullable
        /// </summary>
        public Guid? FunctionalId
        {
            get { return null; }
        }

        #endregion

        #region IFournisseurImportRelevesbancaireCommun Members


        /// <summary>
        /// Retourner à partir de fichiers de relevés bancaires les ids des opérations doublons
        /// </summary>
        public BusinessResult<Dictionary<string, Guid>> LireListeIdentifiantOperationsDoublonsValidees(IEnumerable<ReleveBancaire> listeReleveBancaire)
        {
            return ServiceProviderHelper<IReleveBancaireService>.Instance.LireListeIdentifiantOperationsDoublonsValidees(listeReleveBancaire);
        }

        /// <summary>
        /// Fournit la liste des exercices ouverts
        /// </summary>
        /// <param name="dossierId">Dossier</param>
        /// <returns>Liste des exercices ouverts</returns>
        public BusinessResult<List<Exercice>> ChargerListeExerciceOuvert(Guid dossierId)
        {
            FiltreExercice filtre = new FiltreExercice();
            filtre.DossierId = dossierId;
            filtre.EtatExercice = FiltreEtatExercice.Ouvert;
            return ExerciceDataProvider.ChargerListeExercice(filtre);
        }

        /// <summary>
        /// Permet de vérifier l'existence d'un compte via son numéro de compte
        /// </summary>
        /// <param name="numeroCompte">numéro du compte</param>
        /// <param name="dossierId">identifiants du dossier</param>
        /// <returns>Le Compte</returns>
        public BusinessResult<CptReleveBancaire> VerifierCompteReleveBancaireExiste(string numeroCompte, Guid dossierId)
        {
            var resultVerifierExistenceCompte = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService>.Instance.ChargerCompteRBParIdentifiantInterne(numeroCompte, DomaineId, dossierId);

            // The internal identifier is tried first; the plain identifier is only tried when that
            // lookup succeeds with no account, so a failed first lookup is returned as is.
            if (resultVerifierExistenceCompte.IsSuccess && resultVerifierExistenceCompte.Value == null)
            {
                resultVerifierExistenceCompte = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICptReleveBancaireService>.Instance.ChargerCompteRBParIdentifiant(numeroCompte, DomaineId, dossierId);
            }

            return resultVerifierExistenceCompte;
        }

        /// <summary>
        /// Charge un compte comptable par le biais d'un compte bancaire
        /// </summary>
        /// <param name="compteBancaireId">Identifiant du compte bancaire</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le Compte comptable</returns>
        public BusinessResult<ComptePourCompteBancaire> ChargerCompteParCompteBancaire(Guid compteBancaireId, Guid dossierId, Guid exerciceId)
        {
            BusinessResult<ComptePourCompteBancaire> retour = new BusinessResult<ComptePourCompteBancaire>();

            var resultat = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteService>.Instance.ChargerListeComptesComptablesParCompteBancaire(compteBancaireId, dossierId, exerciceId);
            retour.Merge(resultat);
            if (retour.IsSuccess)
            {
                // Among the ledger accounts linked to the bank account, only the principal one
                // chosen by ReleveBancaireRules is returned.
                retour.Value = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireRules.ObtenirCompteComptablePrincipalAssocie(resultat.Value);
            }
            return retour;
        }

        /// <summary>
        /// Permet de reporter un axe analytique
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice N</param>
        /// <param name="axeId">identifiant de l'axe</param>
        /// <param name="exerciceN1Id">identifiant de l'exercice N+1</param>
        public BusinessResult<Axe> ReporterAxeSurN1(Guid dossierId, Guid exerciceId, Guid axeId, Guid exerciceN1Id)
        {
            BusinessResult<Axe> retour = new BusinessResult<Axe>();

            var resultat = ServiceProviderHelper<IAxeService>.Instance.ReporterSurN1(dossierId, exerciceId, axeId, exerciceN1Id);
            retour.Merge(resultat);

            // Nothing is reloaded when the carry-over created no axis, so Value stays null in that
            // case.
            if (retour.IsSuccess && resultat.Value != null && resultat.Value.ListeAxeCree.IsNullOrEmpty() == false)
            {
                // The client creation cache is synchronised with the new year's items before
                // reloading, so the reload sees what the server just created.
                retour.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierId, exerciceN1Id, resultat.Value, ProvenanceCreation.CREATION_LIAISON_AXE_ACTIVITE));
                // Only the first created entry is reloaded, even if the carry-over created
                // several.
                string code = resultat.Value.ListeAxeCree.First().Value;

                var resultatCharger = DonnerAxeAnalytique(dossierId, exerciceN1Id, code);
                retour.Merge(resultatCharger);

                if (retour.IsSuccess)
                {
                    retour.Value = resultatCharger.Value;
                }
            }

            return retour;
        }

        /// <summary>
        ///  Permet de reporter un activité
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice N</param>
        /// <param name="axeId">identifiant de l'axe</param>
        /// <param name="activiteId">identifiant de l'activité</param>
        /// <param name="exerciceN1Id">identifiant de l'exercice N+1</param>
        public BusinessResult<Activite> ReporterActiviteSurN1(Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId, Guid exerciceN1Id)
        {
            BusinessResult<Activite> retour = new BusinessResult<Activite>();

            var resultat = ServiceProviderHelper<IActiviteService>.Instance.ReporterSurN1(dossierId, exerciceId, axeId, activiteId, exerciceN1Id);
            retour.Merge(resultat);

            if (retour.IsSuccess && resultat.Value != null && resultat.Value.ListeActiviteCree.IsNullOrEmpty() == false)
            {
                retour.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierId, exerciceN1Id, resultat.Value, ProvenanceCreation.CREATION_LIAISON_EVENEMENT_ACTIVITE));

                // Created activities are listed by a combined code, which must be split back into
                // a CodeActivite before it can be looked up.
                CodeActivite codeActiviteCreee = CodeActiviteRules.DecouperCodeActivite(resultat.Value.ListeActiviteCree.First().Value);

                var resultatCharger = this.ActiviteDataProvider.ChargerActiviteParCode(dossierId, exerciceN1Id, codeActiviteCreee);
                retour.Merge(resultatCharger);
                if (retour.IsSuccess)
                {
                    retour.Value = resultatCharger.Value;
                }
            }

            return retour;
        }

        /// <summary>
        /// Permet de reporter un quantité
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice N</param>
        /// <param name="quantiteId">identifiant du quantité</param>
        /// <param name="exerciceN1Id">identifiant de l'exercice N+1</param>
        /// <returns>operation reussi si l'opeération est reussi</returns>
        public BusinessResult<Quantite> ReporterQuantiteSurN1(Guid dossierId, Guid exerciceId, Guid quantiteId, Guid exerciceN1Id)
        {
            BusinessResult<Quantite> retour = new BusinessResult<Quantite>();

            var resultat = ServiceProviderHelper<IQuantiteService>.Instance.ReporterSurN1(dossierId, exerciceId, quantiteId, exerciceN1Id);
            retour.Merge(resultat);

            if (retour.IsSuccess && resultat.Value != null && resultat.Value.ListeQuantiteCree.IsNullOrEmpty() == false)
            {
                // As for axes, the cache is synchronised for the next fiscal year before the
                // created quantity is reloaded by code.
                retour.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierId, exerciceN1Id, resultat.Value, ProvenanceCreation.CREATION_LIAISON_ACTIVITE_QUANTITE));
                string code = resultat.Value.ListeQuantiteCree.First().Value;

                var resultatCharger = DonnerQuantiteAnalytique(dossierId, exerciceN1Id, code);
                retour.Merge(resultatCharger);

                if (retour.IsSuccess)
                {
                    retour.Value = resultatCharger.Value;
                }
            }

            return retour;
        }
        #endregion

        #endregion
    }
}
