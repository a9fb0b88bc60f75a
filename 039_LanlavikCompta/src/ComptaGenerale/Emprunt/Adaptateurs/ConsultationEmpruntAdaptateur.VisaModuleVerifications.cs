namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    using ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using DataProviders;
    using Lanlavik;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using Lanlavik.Exceptions;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    /// <summary>
    /// Fournit toutes les méthodes pour l'écran Consultation des emprunts
    /// </summary>
    public partial class ConsultationEmpruntAdaptateur : Adaptateur<ConsultationEmpruntAdaptateur>
    {
        private static InfoClotureEmprunt? ConstruitInfosClotureMetier(List<InfoChargeClotureEmprunt>? infosCharges)
        {
            if (infosCharges != null)
            {
                InfoClotureEmprunt? infosCloture = null;
                foreach (InfoChargeClotureEmprunt charge in infosCharges)
                {
                    // The result is created only once a charge is present, so an empty list
                    // returns null just like a null list does.
                    if (infosCloture == null)
                    {
                        infosCloture = new InfoClotureEmprunt();
                    }

                    // Every charge overwrites the loan id and reference date, so the last charge's
                    // values win. Each charge type fills its own set of fields. A second charge of
                    // the same type replaces the first one's amounts.
                    infosCloture.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
                    infosCloture.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
                    infosCloture.EmpruntId = charge.EmpruntId;
                    infosCloture.DateReference = charge.DateReference;

                    switch (charge.TypeCharge)
                    {
                        case EnumTypeChargeEmprunt.Interet:
                            infosCloture.MontantChgeAPInt = charge.MontantChgeAP;
                            infosCloture.MontantChgeCAInt = charge.MontantChgeCA;
                            infosCloture.MontantChgeComptableInt = charge.MontantChgeComptable;
                            infosCloture.MontantChgeDebutInt = charge.MontantChgeDebut;
                            infosCloture.MontantChgeNetteInt = charge.MontantChgeNette;
                            infosCloture.MontantChgePayeeInt = charge.MontantChgePayee;
                            infosCloture.MontantChgeReporteeInt = charge.MontantChgeReportee;
                            infosCloture.MontantEcartInt = charge.MontantEcart;
                            break;
                        case EnumTypeChargeEmprunt.Assurance:
                            infosCloture.MontantChgeAPAss = charge.MontantChgeAP;
                            infosCloture.MontantChgeCAAss = charge.MontantChgeCA;
                            infosCloture.MontantChgeComptableAss = charge.MontantChgeComptable;
                            infosCloture.MontantChgeDebutAss = charge.MontantChgeDebut;
                            infosCloture.MontantChgeNetteAss = charge.MontantChgeNette;
                            infosCloture.MontantChgePayeeAss = charge.MontantChgePayee;
                            infosCloture.MontantChgeReporteeAss = charge.MontantChgeReportee;
                            infosCloture.MontantEcartAss = charge.MontantEcart;
                            break;
                        case EnumTypeChargeEmprunt.Frais:
                            infosCloture.MontantChgeAPFrais = charge.MontantChgeAP;
                            infosCloture.MontantChgeCAFrais = charge.MontantChgeCA;
                            infosCloture.MontantChgeComptableFrais = charge.MontantChgeComptable;
                            infosCloture.MontantChgeDebutFrais = charge.MontantChgeDebut;
                            infosCloture.MontantChgeNetteFrais = charge.MontantChgeNette;
                            infosCloture.MontantChgePayeeFrais = charge.MontantChgePayee;
                            infosCloture.MontantChgeReporteeFrais = charge.MontantChgeReportee;
                            infosCloture.MontantEcartFrais = charge.MontantEcart;
                            break;
                        default:
                            // Any charge type other than interest, insurance or fees is rejected.
                            // Nothing is skipped silently.
                            throw new EnumException(charge.TypeCharge);
                    }
                }

                return infosCloture;
            }

            return null;
        }

        /// <summary>
        /// Construit le visa module travail
        /// </summary>
        /// <param name="dateReference">La date de référence.</param>
        /// <param name="visaModule">Le visa module.</param>
        /// <returns>Le visa module</returns>
        public static VisaModule ConstruitVisaModuleTravail(DateTime dateReference, VisaModule visaModule)
        {
            VisaModule visaModuleTravail = new VisaModule
            {
                Commentaire = visaModule.Commentaire,
                DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                DateReference = dateReference
            };
            // The working stamp flips the current state. If the stamp is not set, this builds a
            // "set" by the current user at the current time. If it is set, it builds a removal.
            // The source stamp's comment is carried over in both cases.
            if (!VisaRules.VerifierVisaModulePose(visaModule))
            {
                visaModuleTravail.CollaborateurPoseVisa = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
                visaModuleTravail.DatePoseVisa = DateTime.Now;
            }
            else
            {
                visaModuleTravail.CollaborateurRetraitVisa = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
                visaModuleTravail.DateRetraitVisa = DateTime.Now;
            }

            return visaModuleTravail;
        }

        /// <summary>
        /// Construit le visa module métier.
        /// </summary>
        /// <param name="visaModule">Le visa module.</param>
        /// <returns>Le visa module métier</returns>
        public static VisaModule ConstruitVisaModuleMetier(VisaModuleEmpruntConsultationVisuel? visaModule)
        {
            VisaModule visaModuleMetier = new VisaModule();
            if (visaModule != null)
            {
                visaModuleMetier.CollaborateurPoseVisa = visaModule.CodeCollaborateurPose;
                visaModuleMetier.CollaborateurRetraitVisa = visaModule.CodeCollaborateurRetrait;
                visaModuleMetier.Commentaire = visaModule.Commentaire;
                visaModuleMetier.DatePoseVisa = visaModule.DatePose;
                visaModuleMetier.DateRetraitVisa = visaModule.DateRetrait;
                // Only the Pose type counts as stamped. Retrait and Vierge both give false.
                if (visaModule.TypePose == EnumTypeVisa.Pose)
                {
                    visaModuleMetier.Vise = true;
                }
                else
                {
                    visaModuleMetier.Vise = false;
                }
            }

            return visaModuleMetier;
        }

        /// <summary>
        /// Vérifie si on a le droit de traiter le visa module
        /// </summary>
        /// <param name="filtre">Le filtre de consultation des emprunts</param>
        /// <param name="exercices">Les exercices</param>
        /// <param name="businessResult">Le résultat des contrôles</param>
        public static void VerifierPossibiliteTraiterVisaModule(FiltresConsultationEmprunt filtre, IEnumerable<Exercice> exercices, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();

            var exercice = ExerciceRules.ObtenirExercice(exercices, filtre.DateFin);
            // A stamp cannot be changed on a closed or archived year. The later checks run only if
            // this one passed, so at most one kind of violation is reported.
            if (exercice != null && ExerciceRules.EstExerciceClosOuArchive(exercice))
            {
                businessResult.Violations.Add(BusinessErrorKindsCompta.Emprunts.EmpruntVisaModuleExerciceClos, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EmpruntVisaModuleExerciceClos);
            }

            if (businessResult.IsSuccess)
            {
                // The filter must cover the whole year, compared by day, with no repayment-stage
                // filter. A stamp may not rest on partially filtered data. If no year matches the
                // end date, only the stage condition applies.
                if (exercice is not null && !DateHelper.IsEqualTo(filtre.DateDebut, exercice.DtDeb, DateComparisonType.DateOnly) ||
                    exercice is not null && !DateHelper.IsEqualTo(filtre.DateFin, exercice.DtFin, DateComparisonType.DateOnly) ||
                    filtre.StadeRemboursement != EnumStadeRemboursementEmprunt.Tous)
                {
                    businessResult.Violations.Add(BusinessErrorKindsCompta.Emprunts.EmpruntVisaModuleDonneesFiltrees, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EmpruntVisaModuleDonneesFiltrees);
                }

                if (businessResult.IsSuccess)
                {
                    // The error from loading the latest stamp is merged, so a load failure also
                    // forbids the operation.
                    var dernierVisaModule = ServiceProviderHelper<IVisaEmpruntService>.Instance.ChargerDernierVisaModule(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out var br);
                    businessResult.Merge(br);

                    // A stamp dated after the filter's end date, compared by day, blocks the
                    // operation. The check is skipped when loading that stamp failed or when there
                    // is no stamp.
                    if (businessResult.IsSuccess && dernierVisaModule != null && DateHelper.IsGreaterThan(dernierVisaModule.DateReference, filtre.DateFin, DateComparisonType.DateOnly))
                    {
                        businessResult.Violations.Add(BusinessErrorKindsCompta.Emprunts.EmpruntVisaModuleExistePlusRecent, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EmpruntVisaModuleExistePlusRecent);
                    }
                }
            }
        }

        /// <summary>
        /// Construit le visa module visuel.
        /// </summary>
        /// <param name="_visaModule">Le visa module</param>
        /// <returns> Le visa module pour le visuel </returns>
        private static VisaModuleEmpruntConsultationVisuel ConstruitVisaModuleVisuel(VisaModule? _visaModule)
        {
            VisaModuleEmpruntConsultationVisuel visaModule = new VisaModuleEmpruntConsultationVisuel();
            if (_visaModule != null)
            {
                visaModule.CodeCollaborateurPose = _visaModule.CollaborateurPoseVisa;
                visaModule.CodeCollaborateurRetrait = _visaModule.CollaborateurRetraitVisa;
                visaModule.Commentaire = _visaModule.Commentaire;
                visaModule.DatePose = _visaModule.DatePoseVisa;
                visaModule.DateRetrait = _visaModule.DateRetraitVisa;
                // With no collaborator for either setting or removal, the stamp has never been
                // touched and shows as blank. The set/removed distinction is made only when one of
                // the two is filled.
                if (visaModule.CodeCollaborateurPose == null && visaModule.CodeCollaborateurRetrait == null)
                {
                    visaModule.TypePose = EnumTypeVisa.Vierge;
                }
                else
                {
                    if (VisaRules.VerifierVisaModulePose(_visaModule))
                    {
                        visaModule.TypePose = EnumTypeVisa.Pose;
                    }
                    else
                    {
                        visaModule.TypePose = EnumTypeVisa.Retrait;
                    }
                }
            }

            return visaModule;
        }

        /// <summary>
        /// Vérifie si le radical fait partie des radicaux à ignorer
        /// </summary>
        /// <param name="radical">Le radical à vérifier</param>
        /// <returns>True si même radical</returns>
        private static bool EstRadicalAIgnorer(string? radical)
        {
            string? listeRadical = Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.ListeRadicalNonControle;

            if (!string.IsNullOrEmpty(listeRadical))
            {
                // The radical list preference is split on ';'. Entries that are empty or only
                // spaces are skipped in the prefix test. An empty or null preference means no
                // radical is ignored.
                string[] radicauxSepares = listeRadical.Split(';');

                foreach (string radicalACompare in radicauxSepares)
                {
                    if (!string.IsNullOrEmpty(radicalACompare.Trim()) && ConsultationModuleRules.CompteEmpruntFaitPartieDuRadical(radical, radicalACompare))
                    {
                        return true;
                    }
                }

                // This is a fallback exact match on the raw, untrimmed pieces, for an entry that
                // the prefix rule above did not accept.
                return radicauxSepares.Contains(radical);
            }

            return false;
        }

        /// <summary>
        /// Récupère la valeur sasie du capital,
        /// allant être utilisée pour faire le calcul du capitla restant du
        /// De cette manière le calcul se base sur ce qu'il y avait dans la visu de l'échéance
        /// donc la première échéance peut avoir des valeurs de première échéance, ou de première
        /// échéance réelle etc.
        /// </summary>
        private static decimal? RecupCapitalRestantDuSaisi(Emprunt emprunt, List<DonneesCapitalRestantDuSaisiEmprunt>? _capitalRestantsDus)
        {
            if (_capitalRestantsDus != null && emprunt != null)
            {
                // Only the first entry for the same domain, folder and loan is used. No entry, or
                // a null list or loan, gives null, meaning no entered value.
                DonneesCapitalRestantDuSaisiEmprunt? dernierCapital =
                    _capitalRestantsDus.FirstOrDefault(cap => cap.DomaineId == emprunt.DomaineId
                    && cap.DossierId.IsEqual(emprunt.DossierId)
                    && cap.EmpruntId.IsEqual(emprunt.Id));

                if (dernierCapital is not null)
                {
                    return dernierCapital.Montant;
                }
            }

            return null;
        }

        /// <summary>
        /// Vérifie si un radical est un radical de simulation
        /// </summary>
        /// <param name="radical">Le radical à vérifier</param>
        /// <param name="empruntsVisuel">Les emprunts</param>
        /// <returns>True si c'est un radical de simulation</returns>
        private static bool EstRadicalSimulation(RadicalConsultationVisuel? radical, List<EmpruntConsultationVisuel>? empruntsVisuel)
        {
            if (radical != null && empruntsVisuel != null)
            {
                // This takes the first loan whose account radical equals the code exactly. When no
                // loan matches, the radical is not treated as a simulation.
                var emprunt = empruntsVisuel.FirstOrDefault(emp => string.Equals(emp.RadicalCompte, radical.Code));
                if (emprunt is not null)
                {
                    return emprunt.Simulation;
                }
            }

            return false;
        }

        /// <summary>
        /// Vérifie si le compte est utilisé comme compte d'attente d'un emprunt
        /// </summary>
        /// <param name="compte">Le compte</param>
        /// <param name="emprunt">L'emprunt</param>
        /// <returns>True si le compte est bien le compte</returns>
        private bool EstCompteAttenteCorrespond(string compte, EmpruntConsultationVisuel emprunt)
        {
            if (emprunt is not null)
            {
                if (emprunt.CompteAttenteId is not null)
                {
                    // When the screen already holds the holding-account id, its code is compared
                    // directly. Otherwise the loan account is read from the database, and a read
                    // failure counts as no match.
                    return string.Equals(emprunt.CompteAttente, compte);
                }

                var compteDansBdd = ProviderCompteEmprunt.GetCompteEmprunt(emprunt.Compte, out var br);

                return br.IsSuccess && string.Equals(compteDansBdd.CompteAttente, compte);
            }

            return false;
        }

        /// <summary>
        /// Vérifie si le compte est utilisé comme compte de capital d'un emprunt
        /// </summary>
        /// <param name="compte">Le compte</param>
        /// <param name="emprunt">L'emprunt</param>
        /// <returns>True si le compte est bien le compte</returns>
        private static bool EstCompteCapitalCorrespond(string compte, EmpruntConsultationVisuel emprunt)
        {
            // A missing loan or a missing account entity counts as no match, not as an error.
            return emprunt is not null && emprunt.EntiteCompte is not null && string.Equals(emprunt.EntiteCompte.CompteCapital, compte);
        }

        /// <summary>
        /// Indique si un emprunt est modifiable
        /// </summary>
        /// <param name="exerciceProvider">Le provider d'exercice</param>
        /// <param name="empruntVisuel">Les données visuelles</param>
        /// <param name="dateReference">La date de référence</param>
        /// <param name="contexte">Le contexte</param>
        /// <param name="br">Le résultat de contrôles</param>
        /// <returns>True si modifiable</returns>
        public static bool EstEmpruntModifiable(ExerciceDataProvider exerciceProvider, EmpruntConsultationVisuel empruntVisuel, DateTime dateReference, IObjectProvider contexte, out BusinessResult br)
        {
            // The method defaults to not editable. Each step runs only when the steps before it
            // produced no violations, so any loading error leaves the result at false and the
            // error in br.
            bool estModifiable = false;
            var visaEntite = ServiceProviderHelper<IVisaEmpruntService>.Instance.ChargerVisaEmprunt(empruntVisuel.Id, dateReference, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out br);
            if (!br.HasViolations())
            {
                var visaModule = ServiceProviderHelper<IVisaEmpruntService>.Instance.ChargerVisaModuleEmprunt(dateReference, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out var brVisaModule);
                br.Merge(brVisaModule);
                // On effectue les contrôles uniquement si on n'a pas déjà de problèmes de chargement
                // Cela permet également de ne pas afficher une fenêtre d'information
                if (!br.HasViolations())
                {
                    bool visaEntitePosee = VisaRules.VerifierVisaPose(visaEntite);
                    bool visaModulePose = VisaRules.VerifierVisaModulePose(visaModule);
                    // The contract year stays null when the folder has no such year set. The
                    // creation year stays null when its load fails. Both are passed on as null in
                    // that case.
                    bool? exerciceContratClos = null;
                    var exerciceId = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceMoulinetteEmpruntContrat;
                    if (exerciceId != null)
                    {
                        var exerciceContratMoulinette = exerciceProvider.ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exerciceId.Value);
                        br.Merge(exerciceContratMoulinette);
                        if (br.IsSuccess)
                        {
                            // The loaded value is used only after the merge reports success.
                            exerciceContratClos = ExerciceRules.EstExerciceClosOuArchive(exerciceContratMoulinette.Value!);
                        }
                    }

                    if (!br.HasViolations())
                    {
                        bool? exerciceCreation = null;
                        var exerciceCreationEmprunt = exerciceProvider.ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, empruntVisuel.ExerciceCreationId);
                        br.Merge(exerciceCreationEmprunt);
                        if (br.IsSuccess)
                        {
                            exerciceCreation = ExerciceRules.EstExerciceClosOuArchive(exerciceCreationEmprunt.Value!);
                        }

                        if (!br.HasViolations())
                        {
                            // The fourth argument is always false on this path.
                            estModifiable = EmpruntRules.VerifierEmpruntModifiable(empruntVisuel.Provenance, empruntVisuel.Categorie, empruntVisuel.Simulation, false, visaEntitePosee, visaModulePose, exerciceCreation, exerciceContratClos, out var brEmpruntModifiable);
                            br.Merge(brEmpruntModifiable);
                        }
                    }
                }
            }

            return estModifiable;
        }

        /// <summary>
         /// Récupère la ressource en fonction du nom court de celle-ci
         /// </summary>
         /// <param name="nomRessourceCourt">Nom court de la ressource</param>
         /// <returns>La clé de la ressource</returns>
         [SuppressMessage("Major Code Smell", "S4275", Justification = "Paul Martin : Legacy SonarQube, impossible de modifier")]
        public static string? GetResource(string? nomRessourceCourt)
        {
            // The key is the screen prefix, a dot, then the short name. A null short name gives
            // the prefix followed by a bare dot.
            return ApplicationResources.Instance.GetString(
                "ComptaGenerale.Emprunt.ConsultationEmpruntForm" + "." +
                nomRessourceCourt)!;
        }

        /// <summary>
        /// Renvoi l'interval des comptes en faisant l'intersection des comptes passé jusqu'à competGeneralconstantes.comptegeneralTailleMax
        /// </summary>
        /// <param name="radicalBellatro"> Radical à tester </param>
        /// <param name="compteDebutFiltre"> Compte de début de recherche </param>
        /// <param name="compteFinFiltre">Compte de fin de recherche</param>
        /// <param name="contexte">Le contexte utilisé pour la consultation des emprunts</param>
        /// <returns>Deux chaînes correspondants respectivement au compte de début et au compte de fin</returns>
        private static IntervalleComptes? UnionIntervalCompteAutorise(string? radicalBellatro, string? compteDebutFiltre, string? compteFinFiltre, IObjectProvider contexte)
        {
            // The start of the radical's range is the radical padded with zeros to the folder's
            // account length. The end is padded with nines to the maximum length. Example, with
            // length 8 and a maximum of 10: radical "164" gives "16400000" to "1649999999".
            var compteDebutBellatro = CompteRules.CompleterCompte(radicalBellatro, CaractereCompletionCompte.ZeroADroite, (int)contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
            var compteFinBellatro = CompteRules.CompleterCompte(radicalBellatro, CaractereCompletionCompte.NeufADroite, CompteGeneralRules.NumeroLongueurMaximale);
            var compteDebutAvecZero = string.Empty;
            var compteFinAvecZero = string.Empty;

            if (string.IsNullOrEmpty(compteDebutFiltre))
            {
                compteDebutAvecZero = string.Empty;
            }
            else
            {
                // The user's filter bounds are zero-padded to the folder's account length before
                // being compared with the radical. If a bound is empty or null, that side of the
                // range falls back to the radical's own bound.
                compteDebutAvecZero = compteDebutFiltre.PadRight((int)contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, '0');
            }

            if (string.IsNullOrEmpty(compteFinFiltre))
            {
                compteFinAvecZero = string.Empty;
            }
            else
            {
                compteFinAvecZero = compteFinFiltre.PadRight((int)contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, '0');
            }

            string? intersectionDebut = string.Empty;
            string? intersectionFin = string.Empty;

            // Si le compte de debut est celui du radical
            if (string.Equals(radicalBellatro, compteDebutAvecZero))
            {
                // Si le compte BELLATRO est autorisé...
                if (string.Compare(compteDebutBellatro, compteDebutFiltre, StringComparison.CurrentCulture) < 0)
                {
                    // ... alors le filtre s'applique sur tous les comptes possibles
                    intersectionDebut = compteDebutFiltre;
                }
                else
                {
                    // ...sinon on filtre uniquement la portion de comptes autorisés.
                    intersectionDebut = compteDebutBellatro;
                }
            }
            else if (string.IsNullOrEmpty(compteDebutAvecZero))
            {
                intersectionDebut = compteDebutBellatro;
            }
            else if (string.Compare(radicalBellatro, compteDebutAvecZero, StringComparison.CurrentCulture) >= 0)
            {
                intersectionDebut = compteDebutBellatro;
            }
            else
            {
                intersectionDebut = compteDebutFiltre;
            }

            // Si le compte de fin est celui du radical
            if (string.Equals(radicalBellatro, compteFinAvecZero))
            {
                // Si le compte BELLATRO est autorisé...
                if (string.Compare(compteFinBellatro, compteFinFiltre, StringComparison.CurrentCulture) < 0)
                {
                    // ...on filtre uniquement la portion de comptes autorisés.
                    intersectionFin = compteFinBellatro;
                }
                else
                {
                    // ...sinon le filtre utilisateur s'applique sur tous les comptes possibles
                    intersectionFin = compteFinFiltre;
                }
            }
            else if (string.IsNullOrEmpty(compteFinAvecZero))
            {
                intersectionFin = compteFinBellatro;
            }
            else if (string.Compare(compteFinBellatro, compteFinAvecZero, StringComparison.CurrentCulture) > 0)
            {
                intersectionFin = compteFinFiltre;
            }
            else
            {
                intersectionFin = compteFinBellatro;
            }

            // A range is returned only if both bounds are non-empty and start is not after end
            // under culture-aware comparison. Otherwise there is no overlap, and null means the
            // radical contributes no range.
            if (!string.IsNullOrEmpty(intersectionDebut) && !string.IsNullOrEmpty(intersectionFin) && string.Compare(intersectionDebut, intersectionFin, StringComparison.CurrentCulture) <= 0)
            {
                return new IntervalleComptes()
                {
                    CompteDebut = intersectionDebut,
                    CompteFin = intersectionFin
                };
            }

            return null;
        }

        /// <summary>
        /// Vérifie si le numéro est déjà utilisé sous le domaine et le dossier
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="empruntId">Id de l'emprunt</param>
        /// <param name="numeroEmprunt">Le numéro</param>
        /// <param name="br">Résult</param>
        /// <returns>True si déjà utilisé</returns>
        public static bool EstNumeroDejaUtiliser(int domaineId, Guid dossierId, Guid empruntId, string numeroEmprunt, out BusinessResult br)
        {
            return ServiceProviderHelper<IConsultationEmpruntService>.Instance.NumeroEstDejaUtiliser(domaineId, dossierId, empruntId, numeroEmprunt, out br);
        }

        /// <summary>
        /// Vérifie si un cumul fait partie des comptes de capital
        /// </summary>
        /// <param name="cumul">Le cumul à tester</param>
        /// <param name="intervallesComptes">La liste d'intervalles de comptes</param>
        /// <returns>True si le cumul fait partie du capital</returns>
        private static bool EstCumulCapital(CumulMouvement? cumul, ListeIntervallesComptes? intervallesComptes)
        {
            if (cumul != null && intervallesComptes != null && intervallesComptes.Items != null)
            {
                foreach (IntervalleComptes interval in intervallesComptes.Items)
                {
                    // A movement counts as capital if its account falls inside any one of the
                    // ranges. A null cumul, null list or null items gives false.
                    if (ConsultationModuleRules.CompteFaitPartieInterval(cumul.Compte, interval.CompteDebut, interval.CompteFin))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Vérifie si un cumul fait partie des comptes d'attentes
        /// </summary>
        /// <param name="cumul">Le cumul à vérifier</param>
        /// <param name="intervallesComptes">Les intervalles de compte</param>
        /// <returns>True si on fait partie du compte</returns>
        private static bool EstCumulCharge(CumulMouvement? cumul, ListeIntervallesComptes? intervallesComptes)
        {
            // This uses the same range test as capital. Charge and capital movements differ only
            // by the list of ranges passed in.
            return EstCumulCapital(cumul, intervallesComptes);
        }

        #region Code Isatis
        /// <summary>
        /// Vérifie si le compte d'emprunt existe avec l'ID fourni.
        /// </summary>
        /// <param name="idCompte">L'ID du compte à vérifier.</param>
        /// <param name="br">Le rapport d'erreur en cas de problème.</param>
        /// <returns>Le compte d'emprunt existe avec l'ID fourni.</returns>
        public CompteEmprunt? ChargerCompteEmprunt(Guid idCompte, out BusinessResult br)
        {
            // Si l'Id du compte != EMPTY
            // => On vérifie si le compte existe
            // Si l'Id du compte == EMPTY
            // => Pas besoin de vérifier
            if (!idCompte.IsEqual(Guid.Empty))
            {
                return ProviderCompteEmprunt.GetCompteEmprunt(idCompte, out br);
            }
            else
            {
                br = new BusinessResult();
                // Ne devrait pas arriver puisque sur l'écran, on obtient l'Id du compte grâce la méthode matchant le code compte et donc récupérer l'ID.
                return null;
            }
        }

        /// <summary>
        /// Charge la liste des radicaux BELLATRO.
        /// </summary>
        /// <param name="br">Le rapport d'erreur en cas de problème.</param>
        /// <returns>Retourne la liste des radicaux BELLATRO</returns>
        public List<RadicalConsultationEmprunt>? ChargerListeRadicauxBellatro(out BusinessResult br)
        {
            br = new BusinessResult();

            // Charger les emprunts standards correspondants
            var emprunts = ProviderRadicalEmpruntStandard.GetEntities(out var br2);
            br.Merge(br2);

            // ===> Construction de la liste de consultation
            List<RadicalConsultationEmprunt> radicaux = new List<RadicalConsultationEmprunt>();
            // This is a plain mapping of code, id and label. If loading the standard radicals
            // reports violations, they stay in br and the list is still built.
            foreach (RadicalEmpruntStandard empruntStandard in emprunts)
            {
                RadicalConsultationEmprunt radical = new RadicalConsultationEmprunt();
                radical.Code = empruntStandard.Radical;
                radical.Id = empruntStandard.Id;
                radical.Libelle = empruntStandard.Libelle;

                radicaux.Add(radical);
            }

            return radicaux;
        }

        #endregion Code Isatis

        /// <summary>
        /// DétermineIntervalsCompteCapital
        /// </summary>
        /// <param name="compteDebut">Compte de début</param>
        /// <param name="compteFin">Compte de fin</param>
        /// <param name="radicaux">Les radicaux</param>
        /// <param name="contexte">Le contexte</param>
        /// <returns>Les intervalles</returns>
        private static ListeIntervallesComptes DetermineIntervallesComptesCapitaux(string compteDebut, string compteFin, List<RadicalConsultationEmprunt>? radicaux, IObjectProvider contexte)
        {
            ListeIntervallesComptes listeIntervalles = new ListeIntervallesComptes();
            listeIntervalles.Items = new List<IntervalleComptes>();
            if (radicaux != null)
            {
                // Only parent radicals are used, so a child radical never produces its own range
                // inside its parent's range.
                foreach (RadicalConsultationEmprunt radical in ObtenirRadicauxPeres(radicaux))
                {
                    if (!EstRadicalAIgnorer(radical.Code))
                    {
                        IntervalleComptes? intervalComptes = UnionIntervalCompteAutorise(radical.Code, compteDebut, compteFin, contexte);
                        // The same range can come from two different radicals. It is added only if
                        // no range with the same start and end is already in the list.
                        if (intervalComptes != null && listeIntervalles.Items.Find(interv => string.Equals(interv.CompteDebut, intervalComptes.CompteDebut) && string.Equals(interv.CompteFin, intervalComptes.CompteFin)) == null)
                        {
                            listeIntervalles.Items.Add(intervalComptes);
                        }
                    }
                }
            }

            return listeIntervalles;
        }

        /// <summary>
        /// Permet d'obtenir les radicaux pères par rapport à la liste des radicaux passée en paramètre
        /// </summary>
        /// <param name="radicaux">Liste des radicaux d'empruntes possibles</param>
        /// <returns>Liste des radicaux pères</returns>
        private static List<RadicalConsultationEmprunt> ObtenirRadicauxPeres(List<RadicalConsultationEmprunt> radicaux)
        {
            List<RadicalConsultationEmprunt> radicauxPeres = new List<RadicalConsultationEmprunt>();

            // Ordinal sort puts a prefix before every code that extends it, so by the time a code
            // is reached any shorter code it starts with is already kept. A code is kept only if
            // no kept code is its prefix. Example: "164", "1641", "1688" give "164" and "1688",
            // because "1641" is covered by "164".
            foreach (RadicalConsultationEmprunt radical in radicaux.OrderBy(r => r.Code))
            {
                // The match is an ordinal StartsWith on the codes as given. The same code
                // appearing twice is kept once, since the second copy starts with the first.
                if (!radicauxPeres.Any(r => radical.Code.StartsWith(r.Code, StringComparison.Ordinal)))
                {
                    radicauxPeres.Add(radical);
                }
            }

            return radicauxPeres;
        }
    }
}
