using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ClotureEmprunt;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using static Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using UIContextBase = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    /// <summary>
    /// Adaptateur pour l'écran de consultation d'un emprunt.
    /// </summary>
    public partial class ConsultationEmpruntAdaptateur : Adaptateur<ConsultationEmpruntAdaptateur>
    {
        #region ACTIONS - modification d'une fiche emprunt.

        /// <summary>
        /// Méthode de mise à jour de la liste des emprunts après modification d'un emprunt.
        /// </summary>
        /// <param name="racine">Racine de la consultation des emprunts.</param>
        /// <param name="exercice">Exercice en cours. Utulisé pour lire les totaux de maturité.</param>
        /// <param name="idEmprunt">Identifiant de l'emprunt modifié.</param>
        /// <param name="contexte">Contexte.</param>
        /// <param name="br">Résultats d'une action.</param>
        public void MettreAJourApresModificationFiche(ConsultationEmpruntConsultationVisuel racine, Exercice exercice, Guid idEmprunt, IObjectProvider contexte, BusinessResult br)
        {
            BusinessResult brM;

            DonneesCalculeesEmpruntConsultationEmprunt donneesCalculees;
            VisaEntite visaCreation;
            RadicalConsultationEmprunt radicalCourant;
            List<DonneesCapitalRestantDuSaisiEmprunt> kRestantDusSaisi;

            // First throws if idEmprunt is not in racine.Emprunts, so the caller must only pass a
            // loan already listed; the service call below is never reached in that case.
            EmpruntConsultationVisuel ligneEmpruntCourante = racine.Emprunts.First(e => Lanlavik.GuidHelper.IsEqual( e.Id, idEmprunt));

            // Interrogation du service sur les informations en mode consultationAvant : on recharge l'emprunt modifié et on met à jour la liste visuelle.
            Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt = ServiceProviderHelper<IConsultationEmpruntService>.Instance.ChargerEmpruntPourConsultation(
                UIContextBase.DefaultContext.DossierId,
                contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(),
                contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat,
                contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                (int) contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                idEmprunt,
                exercice.Code,
                racine.FiltresGlobaux,
                out visaCreation,
                out donneesCalculees,
                out radicalCourant,
                out kRestantDusSaisi,
                out brM);

            // The service result is merged before the null check, so errors from the reload reach
            // the caller even when no loan comes back and the list is left untouched.
            br.Merge(brM);

            if (emprunt != null)
            {
                // The helpers below take lists, so the single radical returned by the service is
                // wrapped in a one-item list.
                List<RadicalConsultationEmprunt> lRadicalCourant = new List<RadicalConsultationEmprunt> { radicalCourant };
                // This test must run before ValoriserEmpruntVisuel, which rewrites the line's
                // radical; if the edit moved the loan to a radical not yet listed, existeRadical
                // is false and a new radical node is added further down.
                bool existeRadical = racine.Emprunts.Where(e => string.Equals(e.RadicalCompte, radicalCourant.Code)).Select(e => e.Radical).Any();

                // Valorisation de la ligne visuelle concernée
                ValoriserEmpruntVisuel(ligneEmpruntCourante, emprunt, donneesCalculees, visaCreation, lRadicalCourant, kRestantDusSaisi, br);

                // The four module totals are copied out to feed the cumulative columns of the same
                // line; start capital plus new financing minus repayments should give the end
                // capital, e.g. 10000 + 2000 - 3000 = 9000.
                decimal montantCapitalDebut = donneesCalculees.ValeursModuleEmprunt.MontantCapitalDebut;
                decimal montantNouveauxFinancements = donneesCalculees.ValeursModuleEmprunt.MontantNouveauxFinancements;
                decimal montantRemboursements = donneesCalculees.ValeursModuleEmprunt.MontantRemboursements;
                decimal montantCapitalFin = donneesCalculees.ValeursModuleEmprunt.MontantCapitalFin;

                ValoriserEmpruntVisuelCumulParValeursModuleEmprunt(ligneEmpruntCourante,
                    montantCapitalDebut,
                    montantNouveauxFinancements,
                    montantRemboursements,
                    montantCapitalFin);

                // A radical already present is not added again, which keeps one node per radical
                // code; the old radical is not removed here even if the edit left it with no
                // loans.
                if (!existeRadical)
                {
                    // Only the edited line is passed, so the new radical node starts out with this
                    // single loan.
                    List<EmpruntConsultationVisuel> lEmpruntConsultationVisuel = new List<EmpruntConsultationVisuel> { ligneEmpruntCourante };

                    List<RadicalConsultationVisuel> listRadicauxVisuels = ValoriserRadicauxVisuelParRadicauxMetier(lRadicalCourant, lEmpruntConsultationVisuel);
                    // Index 0 is read because exactly one business radical was passed in.
                    racine.Radicaux.Add(listRadicauxVisuels[0]);
                }

                // Notification des autres onglets ouverts sur le dossier en cours : 
                //      envoyer un évènement "Data Lazy Refresh" pour le type "Comptabilité" sur le provider de l'onglet "Fiche émprunt".
                DoDataLazyRefresh(this, new DataChangedEventArgs(EnumDataLazyRefresh.Comptabilite));
            }
        }

        /// <summary>
        /// Méthode de mise à jour de la liste des emprunts après suppression d'un emprunt.
        /// </summary>
        /// <param name="racine">Racine de la consultation des emprunts.</param>
        /// <param name="idEmprunt">Identifiant de l'emprunt supprimé.</param>
        public void MettreAJourApresSuppressionFiche(ConsultationEmpruntConsultationVisuel racine, Guid idEmprunt)
        {
            // Charges may be null when they were never loaded; RemoveAll then only drops the
            // charges of the deleted loan.
            if (racine.Charges != null)
            {
                racine.Charges.RemoveAll(e => Lanlavik.GuidHelper.IsEqual(e.EmpruntId, idEmprunt));
            }

            // First throws when the id is not listed, so deletion must only be requested for a
            // loan shown in the list.
            EmpruntConsultationVisuel ligneASupprimer = racine.Emprunts.Where(ligne => Lanlavik.GuidHelper.IsEqual( ligne.Id, idEmprunt)).First();
            // The radical code is read before the line is removed, since it is needed afterwards
            // to test whether the radical is still used.
            string codeRadical = ligneASupprimer.RadicalCompte;

            // Suppression de la ligne dans la liste des emprunts
            racine.Emprunts.Remove(ligneASupprimer);

            // Suppression du radical s'il n'est plus utilisé
            if (racine.Emprunts.Where(e => string.Equals(e.RadicalCompte, codeRadical)).Select(e => e.Radical).IsEmpty())
            {
                // The radical is removed only once no remaining loan uses it; First assumes a node
                // with that code exists and throws otherwise.
                racine.Radicaux.Remove(
                    (racine.Radicaux.Where(r => string.Equals(r.Code, codeRadical)).First()));
            }

            // Notification des autres onglets ouverts sur le dossier en cours : 
            //      envoyer un évènement "Data Lazy Refresh" pour le type "Comptabilité" sur le provider de l'onglet "Fiche émprunt".
            DoDataLazyRefresh(this, new DataChangedEventArgs(EnumDataLazyRefresh.Comptabilite));
        }

        #endregion

        #region ACTIONS - validation d'une description emprunt.

        /// <summary>
        /// Méthode de validation des données d'une description emprunt.
        /// </summary>
        /// <param name="dateReference">Date de référence.</param>
        /// <param name="exerciceAnalytiqueId">Exercice.</param>
        /// <param name="empruntVisuel">Informations visuelles de l'emprunt à mettre à jour.</param>
        /// <param name="br">Résultats d'une action.</param>
        public void ValiderDescriptionEmprunt(DateTime dateReference, 
            Guid exerciceAnalytiqueId,
            EmpruntConsultationVisuel empruntVisuel, 
            out BusinessResult br)
        {
            // br always leaves this method non-null, and every partial result below is merged into
            // it.
            br = new BusinessResult();

            // Valoriser la partie métier à partir des visuels
            Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt = ConstruitEmpruntMetier(
                empruntVisuel);

            // Description and repayment criteria are copied onto the new business object; emprunt
            // is passed by ref because the helpers may replace the instance.
            ValoriserEmpruntMetierParEmpruntVisuelDescription(ref emprunt, empruntVisuel);
            ValoriserEmpruntMetierParEmpruntVisuelCriteresRemboursement(ref emprunt, empruntVisuel);

            BusinessResult brDuAdaptateurVisuel;
            // A null result asks the service to keep the stored purpose instead of the screen
            // value; see ValoriserObjetMetierParEmpruntVisuelObjet.
            ObjetEmprunt objetMetierIntegrerModif = ValoriserObjetMetierParEmpruntVisuelObjet(empruntVisuel, out brDuAdaptateurVisuel);
            br.Merge(brDuAdaptateurVisuel);

            // Valorisation de la clé primaire de cumul k restant dû pour l'instant connue uniquement du visuel
            DonneesCapitalRestantDuSaisiEmprunt kRestantDuSaisi = ValoriserKRestantDuMetierAPartirEmpruntVisuel(dateReference, empruntVisuel);

            // si le droit analytique est présent
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueEtiquette))
            {
                // Without the analytic right, emprunt.Analytique keeps whatever
                // ConstruitEmpruntMetier left there, so the screen's analytic data is not sent.
                emprunt.Analytique = ValoriserAnalytiqueMetierAPartirEmpruntVisuel(emprunt.Analytique, empruntVisuel);
            }

            // Vider le cache des caches impactés par les modifs en base
            CacheHelper.ClearAllCache(GroupeDataProviderCommon<GroupeEmpruntDataProvider>.GroupePourListeCacheDescription);
            // These caches are cleared before the save so that later group, purpose and lender
            // lists are read again from the database after the change.
            CacheHelper.ClearAllCache(ObjetEmpruntDataProvider.ObjetEmpruntCacheDescription);
            CacheHelper.ClearAllCache(OrganismePreteurDataProviderCommon<OrganismePreteurEmpruntDataProvider>.OrganismePreteurPourListeCacheDescription);

            BusinessResult brDuService;
            // The flags limit the update to criteria, schedule generation and description; emprunt
            // is replaced by the version the service returns.
            ServiceProviderHelper<IConsultationEmpruntService>.Instance.ModifierEmprunt(emprunt,
                exerciceAnalytiqueId,
                EnumCriteresEtendueEmprunt.CriteresEmprunt
                | EnumCriteresEtendueEmprunt.Generation
                | EnumCriteresEtendueEmprunt.DescriptionEmprunt,
                objetMetierIntegrerModif,
                empruntVisuel.DateRealisation,
                kRestantDuSaisi,
                out emprunt,
                out brDuService);
            br.Merge(brDuService);


            // The screen copies the modification dates back only when no step failed, so the next
            // save sends current dates to the service.
            if (!br.HasViolations())
            {
                // This reads emprunt.Analytique, so the service must return a loan whose
                // Analytique is set.
                empruntVisuel.Affectations = emprunt.Analytique.Affectations;
                empruntVisuel.DateModifDescription = emprunt.DateModifDescription;
                empruntVisuel.DateModifAnalytique = emprunt.DateModifAnalytique;
                empruntVisuel.DateModifCriteresEcheancier = emprunt.DateModifCriteresEcheancier;
                empruntVisuel.DateModifEcheancier = emprunt.DateModifEcheancier;
            }

            // brDuService was already merged above, so its violations are merged into br a second
            // time here.
            if (brDuService.HasViolations())
            {
                br.Merge(brDuService);
            }
        }


        /// <summary>
        /// Builds the record of the capital still owed entered on screen for this loan at
        /// dateReference; it returns null when no screen line is given.
        /// </summary>
        private static DonneesCapitalRestantDuSaisiEmprunt ValoriserKRestantDuMetierAPartirEmpruntVisuel(DateTime dateReference, EmpruntConsultationVisuel empruntVisuel)
        {
            DonneesCapitalRestantDuSaisiEmprunt kRestantDuSaisi = null;

            if (empruntVisuel != null)
            {
                kRestantDuSaisi = new DonneesCapitalRestantDuSaisiEmprunt();
                // Domain and folder come from the UI context, not from the line, so the record
                // always belongs to the folder currently open.
                kRestantDuSaisi.DomaineId = UIContextBase.DefaultContext.IdDomaine;
                kRestantDuSaisi.DossierId = UIContextBase.DefaultContext.DossierId;
                kRestantDuSaisi.EmpruntId = empruntVisuel.Id;
                kRestantDuSaisi.DateReference = dateReference;
                kRestantDuSaisi.Montant = empruntVisuel.CapitalRestantDuSaisi;
            }

            return kRestantDuSaisi;
        }

        /// <summary>
        /// Méthode de validation du capital restant dû saisi pour un emprunt.
        /// </summary>
        /// <param name="dateReference">Date de référence.</param>
        /// <param name="empruntConsultationVisuel">Informations visuelles de l'emprunt à mettre à jour.</param>
        /// <param name="br">Résultats d'une action.</param>
        public static void ValiderCapitalRestantDuSaisi(DateTime dateReference, EmpruntConsultationVisuel empruntConsultationVisuel, out BusinessResult br)
        {
            // br stays null when no line is given, so callers must check for null before reading
            // it.
            br = null;

            if (empruntConsultationVisuel != null)
            {
                DonneesCapitalRestantDuSaisiEmprunt kRestantDuSaisi = ValoriserKRestantDuMetierAPartirEmpruntVisuel(dateReference, empruntConsultationVisuel);
                ServiceProviderHelper<IEmpruntService>.Instance.EnregistrerDonneesCapitalRestantDuSaisiEmprunt(kRestantDuSaisi, out br);
            }
        }

        #endregion

        /// <summary>
        /// Méthode de validation des reports d'échéances.
        /// </summary>
        /// <param name="idEmprunt">Identifiant de l'emprunt.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="echeancesPrevues">Les échéances prévues.</param>
        /// <param name="echeancesCorrigees">Les échéances corrigées</param>
        /// <param name="datesConsultation">Dates de consultation.</param>
        /// <param name="dateModifEcheancier">Date de modification de l'échéancier.</param>
        /// <param name="dateModifCriteresEcheancier">Date de modification des critères de l'échéancier.</param>
        /// <param name="contexte">Contexte.</param>
        /// <param name="br">Résultats d'une action medium.</param>
        public static void ValiderAjustementEmprunt(Guid idEmprunt,
            Guid dossierId,
            DetailEcheanceConsultationVisuel echeancesPrevues,
            DetailEcheanceConsultationVisuel echeancesCorrigees,
            IntervalDate datesConsultation,
            DateTime dateModifEcheancier,
            DateTime dateModifCriteresEcheancier,
            IObjectProvider contexte,
            out BusinessResult br)
        {
            // A missing detail leaves an empty total, so the service always receives two objects
            // even when one side was not entered.
            TotalEcheancesConsultationEmprunt echeancesPrevu = new TotalEcheancesConsultationEmprunt();

            if (echeancesPrevues != null)
            {
                echeancesPrevu.MontantAutresFrais = echeancesPrevues.MontantAutresFrais;
                echeancesPrevu.MontantAssurances = echeancesPrevues.MontantAssurances;
                echeancesPrevu.MontantInterets = echeancesPrevues.MontantInterets;
                echeancesPrevu.MontantCapital = echeancesPrevues.MontantCapital;
                echeancesPrevu.MontantTotal = echeancesPrevues.MontantTotal;
            }

            TotalEcheancesConsultationEmprunt echeancesCorrigee = new TotalEcheancesConsultationEmprunt();

            if (echeancesCorrigees != null)
            {
                echeancesCorrigee.MontantAutresFrais = echeancesCorrigees.MontantAutresFrais;
                echeancesCorrigee.MontantAssurances = echeancesCorrigees.MontantAssurances;
                echeancesCorrigee.MontantInterets = echeancesCorrigees.MontantInterets;
                echeancesCorrigee.MontantCapital = echeancesCorrigees.MontantCapital;
                echeancesCorrigee.MontantTotal = echeancesCorrigees.MontantTotal;
            }

            // The rounding precision comes from the current folder settings and is cast to int for
            // the service.
            ServiceProviderHelper<IConsultationEmpruntService>.Instance.ValiderAjustementVersement(idEmprunt, dossierId,
                                                                                              echeancesPrevu,
                                                                                              echeancesCorrigee,
                                                                                              datesConsultation,
                                                                                              dateModifEcheancier,
                                                                                              dateModifCriteresEcheancier,
                                                                                              (int) contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                                                                                              out br);
        }

        #region Validation des infos de cloture d'un emprunt (charges pour insuffisance de provision)

        /// <summary>
        /// Méthode de validation des informations de cloture d'un emprunt.
        /// </summary>
        /// <param name="listInfoCloture">Liste des charges pour insuffisance de provision concernant l'emprunt en cours.</param>
        /// <param name="infoCloture">Charge en cours d'ajout modification des provisions concernant l'emprunt en cours.</param>
        /// <param name="br">Résultats d'une action.</param>
        public static void ValiderChargeDebutEmprunt(List<InfoChargeClotureEmprunt> listInfoCloture, InfoChargeClotureEmprunt infoCloture, out BusinessResult br)
        {
            // br is never null here; it stays empty when either argument is null, and then nothing
            // is saved.
            br = new BusinessResult();

            if (listInfoCloture != null && infoCloture != null)
            {
                // Recherche des charges de type différent de celui de la charge traitée
                IEnumerable<InfoChargeClotureEmprunt> infoAutreType = listInfoCloture.Where(chg => Lanlavik.GuidHelper.IsEqual(chg.EmpruntId, infoCloture.EmpruntId) && chg.TypeCharge != infoCloture.TypeCharge);

                // Création d'une fiche clôture à partir des charges des autres types, à ne pas modifier
                InfoClotureEmprunt infoClotureAvecIntInFin = new InfoClotureEmprunt();
                // A new closing record is built rather than loaded; it is filled with the other
                // charges first and the edited charge last.
                infoClotureAvecIntInFin.DomaineId = UIContextBase.DefaultContext.IdDomaine;
                infoClotureAvecIntInFin.DossierId = UIContextBase.DefaultContext.DossierId;
                infoClotureAvecIntInFin.DateReference = infoCloture.DateReference;
                infoClotureAvecIntInFin.EmpruntId = infoCloture.EmpruntId;

                // Chargement des informations relative aux charges pour insuffisance de provisionnement sans modification
                foreach (InfoChargeClotureEmprunt info in infoAutreType)
                {
                    // A failure for one unchanged charge does not stop the loop, as the note below
                    // explains.
                    ValoriserInfoClotureEmpruntParInfoClotureVisuel(ref infoClotureAvecIntInFin, info, EnumCriteresEtendueInfoClotureEmprunt.Charge);
                    // peu importe le résultat on continue :
                    // - si pas trouvé alors pas de modif,
                    // - si trouvé et erreur alors pas de chargement
                }

                // Valorisation des informations de clôture avec la charge en cours de traitement
                ValoriserInfoClotureEmpruntParInfoClotureVisuel(ref infoClotureAvecIntInFin, infoCloture, EnumCriteresEtendueInfoClotureEmprunt.Charge);

                // Validation des montants des charges
                BusinessResult brValidation;
                // The record is saved with both criteria flags; the returned result may be null,
                // hence the check below.
                ServiceProviderHelper<IInfoClotureEmpruntService>.Instance.EnregistrerInfoClotureEmprunt(infoClotureAvecIntInFin, EnumCriteresEtendueInfoClotureEmprunt.Charge | EnumCriteresEtendueInfoClotureEmprunt.CabloTom, out brValidation);

                if (brValidation != null)
                {
                    br.Merge(brValidation);
                }
            }
        }

        #endregion Validation des infos de cloture d'un emprunt (charges pour insuffisance de provision)

        #region Remboursement des échéances prévues à l'échéancier de module emprunt

        /// <summary>
        /// Rembourser les échéances du module emprunt pour une période de consultation
        /// </summary>
        /// <param name="dateDebutConsultation">Date de début de consultation</param>
        /// <param name="dateFinConsultation">Date de fin de consultation</param>
        /// <returns>résultat OK si aucune exception n'a été rencontrée</returns>
        public static bool RembourserEcheancesModuleEmpruntPourPeriodeConsultation(DateTime dateDebutConsultation, DateTime dateFinConsultation, out BusinessResult br)
        {
            // The folder comes from the UI context; the result and br come from the service
            // unchanged.
            Guid dossierId = UIContextBase.DefaultContext.DossierId;
            return ServiceProviderHelper<IConsultationEmpruntService>.Instance.RembourserEcheancesModuleEmpruntPourPeriodeConsultation(dateDebutConsultation, dateFinConsultation, dossierId, out br);
        }
        #endregion Remboursement des échéances prévues à l'échéancier de module emprunt

        #region Consultation Emprunt - Valoriser l'emprunt métier

        /// <summary>
        /// Méthode de construction du métier emprunt à partir du visuel emprunt.
        /// </summary>
        /// <param name="empruntVisuel">Informations visuelles de l'emprunt.</param>
        /// <returns>
        /// Informations métier de l'emprunt.
        /// </returns>
        public static Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ConstruitEmpruntMetier(EmpruntConsultationVisuel empruntVisuel)
        {
            // Only ids and modification dates are set here; the dates go back to the service with
            // the update, and the other parts are filled by the callers.
            return new Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt()
            {
                Id = empruntVisuel.Id,
                DomaineId = UIContextBase.DefaultContext.IdDomaine,
                DossierId = UIContextBase.DefaultContext.DossierId,
                Provenance = empruntVisuel.Provenance,
                ExerciceId = empruntVisuel.ExerciceCreationId,
                DateModifCriteresEcheancier = empruntVisuel.DateModifCriteresEcheancier,
                DateModifEcheancier = empruntVisuel.DateModifEcheancier,
                DateModifDescription = empruntVisuel.DateModifDescription
            };
        }

        /// <summary>
        /// Méthode de valorisation partielle d'un emprunt métier à partir des informations de l'emprunt visuel.
        /// </summary>
        /// <param name="emprunt">Emprunt métier à valoriser.</param>
        /// <param name="empruntVisuel">Informations visuelles de l'emprunt.</param>
        private static void ValoriserEmpruntMetierParEmpruntVisuelDescription(ref Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, EmpruntConsultationVisuel empruntVisuel)
        {
            // A new DescriptionEmprunt replaces any previous one, so every description field is
            // taken from the screen.
            emprunt.Description = new DescriptionEmprunt();
            emprunt.Description.Categorie = new Nullable<EnumCategorieEmprunt>(empruntVisuel.Categorie);
            emprunt.Description.Commentaire = empruntVisuel.Commentaire;
            emprunt.Description.CompteEmpruntId = empruntVisuel.Compte;
            emprunt.Description.FraisDossier = empruntVisuel.FraisDossier;
            emprunt.Description.GestionEngagements = new Nullable<bool>(empruntVisuel.GestionEngagements);
            emprunt.Description.Groupe = empruntVisuel.Groupe;
            emprunt.Description.InteretsFiscalementNonDeductibles = new Nullable<bool>(empruntVisuel.InteretsNonDeductibles);
            emprunt.Description.Libelle = empruntVisuel.Libelle;
            emprunt.Description.Numero = empruntVisuel.Numero;
            emprunt.Description.NumeroOrdre = new Nullable<int>(empruntVisuel.NumeroOrdre);
            emprunt.Description.ObjetId = empruntVisuel.Objet;
            emprunt.Description.OrganismePreteur = empruntVisuel.OrganismePreteur;
            emprunt.Description.PourcentageDeductibilite = empruntVisuel.PourcentageDeductibilite;
            emprunt.Description.Simulation = new Nullable<bool>(empruntVisuel.Simulation);
            emprunt.Description.TypeTaux = new Nullable<EnumTypeTauxEmprunt>(empruntVisuel.TypeTaux);
        }

        #endregion

        #region ADAPTATEURS ENTITIES VISUELS - consultation emprunt

        /// <summary>
        /// Méthode de valorisation de l'objet métier utilisé lors d'une modification pour
        /// signaler qu'il faut conserver l'objet de la ligne emprunt sans que cet objet soit chargé.
        /// </summary>
        /// <param name="empruntVisuel">Informations visuelles de l'emprunt.</param>
        /// <param name="br">résultats d'une action</param>
        /// <returns>
        /// Objet métier valorisé pour conserver la valeur en base et non celle issue du visuel lors d'une modification.
        /// </returns>
        public ObjetEmprunt ValoriserObjetMetierParEmpruntVisuelObjet(EmpruntConsultationVisuel empruntVisuel, out BusinessResult br)
        {
            // The default null tells the service to keep the stored purpose.
            Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt objetMetier = null;
            br = null;

            // The screen's purpose object is sent only when an id is set and the provider returns
            // no entity for it, for example a purpose not loaded by the provider; br then holds
            // that lookup's result.
            if (empruntVisuel.Objet.HasValue && ProviderObjetEmprunt.KeyToEntity(empruntVisuel.Objet.Value, out br) == null)
                objetMetier = empruntVisuel.EntiteObjet;

            return objetMetier;
        }

        #endregion

        #region PROVIDERS

        /// <summary>
        /// Fournisseur d'exercices.
        /// </summary>
        public ExerciceDataProvider ExerciceDataProvider
        {
            // Each provider is resolved from this adapter's context on every read through its
            // Description key.
            get { return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de periodes.
        /// </summary>
        public PeriodeDataProvider PeriodeDataProvider
        {
            get { return InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur d'objets emprunt.
        /// </summary>
        public ObjetEmpruntDataProvider ProviderObjetEmprunt
        {
            get { return InstanceFor<ObjetEmpruntDataProvider>(ObjetEmpruntDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de comptes ECO.
        /// </summary>
        public CompteDataProvider ProviderCompteGeneral
        {
            get { return InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de comptes emprunt.
        /// </summary>
        public CompteEmpruntDataProvider ProviderCompteEmprunt
        {
            get { return InstanceFor<CompteEmpruntDataProvider>(CompteEmpruntDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de radical emprunt pour consultation.
        /// </summary>
        public RadicalEmpruntConsultationDataProvider ProviderRadicalEmprunt
        {
            get { return InstanceFor<RadicalEmpruntConsultationDataProvider>(RadicalEmpruntConsultationDataProvider.Description); }
        }

        /// <summary>
        /// Fournisseur de radical emprunt standard.
        /// </summary>
        public RadicalEmpruntStandardDataProvider ProviderRadicalEmpruntStandard
        {
            get { return InstanceFor<RadicalEmpruntStandardDataProvider>(RadicalEmpruntStandardDataProvider.Description); }
        }

        #endregion
    }
}
