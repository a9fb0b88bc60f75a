#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.Common;
using Lanlavik.Exceptions;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    /// <summary>
    /// Adaptateur de consultation d'un emprunt.
    /// </summary>
    public partial class ConsultationEmpruntAdaptateur : Adaptateur<ConsultationEmpruntAdaptateur>
    {
        #region Méthodes privées statiques

        /// <summary>
        /// Valorise l'emprunt métier par les critères de remboursement de l'emprunt visuel.
        /// </summary>
        /// <param name="emprunt">L'emprunt métier.</param>
        /// <param name="empruntVisuel">L'emprunt visuel.</param>
        private static void ValoriserEmpruntMetierParEmpruntVisuelCriteresRemboursement(ref Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, EmpruntConsultationVisuel empruntVisuel)
        {
            // A new criteria object always replaces any existing one, so only the six fields
            // copied here survive on the business loan.
            emprunt.CriteresRemboursement = new CriteresRemboursementEmprunt();
            emprunt.CriteresRemboursement.CompteAttenteId = empruntVisuel.CompteAttenteId;
            emprunt.CriteresRemboursement.CompteAttente = empruntVisuel.CompteAttente;
            emprunt.CriteresRemboursement.CompteBanqueId = empruntVisuel.CompteBanqueId;
            emprunt.CriteresRemboursement.CompteBanque = empruntVisuel.CompteBanque;
            emprunt.CriteresRemboursement.CompteAttenteIndividualise = empruntVisuel.CompteAttenteIndividualise;
            emprunt.CriteresRemboursement.ModeRemboursement = empruntVisuel.ModeRemboursement;

        }
        #endregion

        /// <summary>
        /// Valorise la liste des situations de la consultation.
        /// </summary>
        /// <param name="situations">Liste des situations Métier.</param>
        /// <returns>Liste des situations Visuelles.</returns>
        private static List<SituationConsultationVisuel> ValoriserSituationsVisuelParSituationsMetier(List<SituationConsultationEmprunt> situations)
        {
            List<SituationConsultationVisuel> resultat = new List<SituationConsultationVisuel>();
            // A null list gives an empty result, and the order of the input is kept.
            if (situations != null)
            {
                foreach (var situation in situations)
                {
                    resultat.Add(ConstruitSituationVisuel(situation));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Construit la situation visuelle depuis la situation métier.
        /// </summary>
        /// <param name="situationMetier">La situation métier.</param>
        /// <returns>La situation visuelle.</returns>
        public static SituationConsultationVisuel ConstruitSituationVisuel(SituationConsultationEmprunt situationMetier)
        {
            SituationConsultationVisuel resultat = new SituationConsultationVisuel();
            // A null business situation gives an empty visual situation instead of throwing, so
            // the caller still gets one entry per input.
            if (situationMetier != null)
            {
                resultat.Id = situationMetier.Identifiant;
                // The identifier maps onto four fixed situation labels, 0 to 3 in order: capital
                // at start, new financing, repayments, capital at end. Any other value throws
                // EnumException, so one unknown situation aborts the whole list.
                switch (resultat.Id)
                {
                    case 0:
                        resultat.Libelle = GetResource("SituationCapitalDebut");
                        break;
                    case 1:
                        resultat.Libelle = GetResource("SituationNouveauxFinancements");
                        break;
                    case 2:
                        resultat.Libelle = GetResource("SituationRemboursements");
                        break;
                    case 3:
                        resultat.Libelle = GetResource("SituationCapitalFin");
                        break;
                    default:
                        throw new EnumException(resultat.Id);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Valorise la liste des radicaux visuelle par la liste des radicaux métier.
        /// </summary>
        /// <param name="radicaux">La liste des radicaux métier.</param>
        /// <param name="empruntsVisuel">La liste des emprunts visuels.</param>
        /// <returns>La liste des radicaux.</returns>
        private static List<RadicalConsultationVisuel> ValoriserRadicauxVisuelParRadicauxMetier(List<RadicalConsultationEmprunt> radicaux, List<EmpruntConsultationVisuel> empruntsVisuel)
        {
            List<RadicalConsultationVisuel> resultat = new List<RadicalConsultationVisuel>();
            if (radicaux != null)
            {
                // Duplicate radical codes in the input make ToDictionary throw, so each code must
                // be unique. The dictionary is built before the ignored radical is filtered out,
                // so it still contains every code returned by the service.
                Dictionary<string, Guid> radicauxDictionnaires = radicaux.ToDictionary(rad => rad.Code, rad => rad.Id);
                foreach (var radical in radicaux)
                {
                    // bug 48698 don't show the OD radical because is not used in the application and will be always empty
                    if (!EstRadicalAIgnorer(radical.Code))
                    {
                        var radicalVisuel = ValoriserRadicalVisuelParRadicalMetier(radical, empruntsVisuel, radicauxDictionnaires);
                        resultat.Add(radicalVisuel);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Valorise le radical visuel avec le radical métier.
        /// </summary>
        /// <param name="radical">Le radical métier.</param>
        /// <param name="empruntsVisuel">La liste des emprunts visuels.</param>
        /// <param name="dictionnaireRadicaux">Le dictionnaire des radicaux.</param>
        /// <returns>Le radical visuel.</returns>
        private static RadicalConsultationVisuel ValoriserRadicalVisuelParRadicalMetier(RadicalConsultationEmprunt radical, List<EmpruntConsultationVisuel> empruntsVisuel, Dictionary<string, Guid> dictionnaireRadicaux)
        {
            RadicalConsultationVisuel resultat = new RadicalConsultationVisuel();
            // When either argument is null, an empty visual radical is returned with no code,
            // label or simulation flag.
            if (radical != null && dictionnaireRadicaux != null)
            {
                resultat.Code = radical.Code;
                resultat.Libelle = radical.Libelle;
                // The simulation flag is worked out from the visual loans passed in, so those
                // loans must already be built before radicals are valued.
                resultat.Simulation = EstRadicalSimulation(resultat, empruntsVisuel);
            }

            return resultat;
        }

        /// <summary>
        /// Transforme une liste d'emprunt métier en liste d'emprunts visuel.
        /// </summary>
        /// <param name="emprunts">La liste des emprunts métier.</param>
        /// <param name="empruntsCalcules">La liste des emprunts métier calculés.</param>
        /// <param name="visasEntite">La liste des visas des emprunts.</param>
        /// <param name="capitalRestantsDus">les capitaux restants dus saisis des emprunts.</param>
        /// <param name="radicaux">La liste des radicaux retournés par la couche service.</param>
        /// <param name="br">Objet BusinessResult en sortie de la méthode.</param>
        /// <returns>La liste des emprunts visuel.</returns>
        public List<EmpruntConsultationVisuel> ValoriserEmpruntsVisuelParEmpruntsMetier(List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> emprunts, List<DonneesCalculeesEmpruntConsultationEmprunt> empruntsCalcules, List<VisaEntite> visasEntite, List<DonneesCapitalRestantDuSaisiEmprunt> capitalRestantsDus, IEnumerable<RadicalConsultationEmprunt> radicaux, out BusinessResult br)
        {
            br = new BusinessResult();
            List<EmpruntConsultationVisuel> resultat = new List<EmpruntConsultationVisuel>();
            // If either list is null or empty, the result is an empty list and br has no messages.
            // A loan with no matching calculated entry is silently left out, not reported.
            if (emprunts != null && emprunts.Any() && empruntsCalcules != null && empruntsCalcules.Any())
            {
                foreach (var empruntMetier in emprunts)
                {
                    // Calculated entries are matched by Id with IsEqual. If two entries share an
                    // Id, only the first is used.
                    var empCalcule = empruntsCalcules.FirstOrDefault(empCalc => empCalc.Id.IsEqual(empruntMetier.Id));
                    if (empCalcule != null)
                    {
                        var empruntVisual = new EmpruntConsultationVisuel();
                        // The radical is valued here even for the loan that will be hidden,
                        // because the skip test below reads empruntVisual.Radical.Code. Each call
                        // also merges its business results into br, so messages from hidden loans
                        // are still reported.
                        ValoriserEmpruntVisuel(empruntVisual, empruntMetier, empCalcule, visasEntite.FirstOrDefault(vis => vis.Id.IsEqual(empruntMetier.Id)), radicaux, capitalRestantsDus, br);

                        // NOTE: ne pas montrer l'emprunt pour RAD = "OD"
                        // MAIS il faut valoriser le range avant de continuer
                        // C'est pour éviter de pourrir le tri en Analytique.
                        if (!EstRadicalAIgnorer(empruntVisual.Radical.Code))
                        {
                            resultat.Add(empruntVisual);
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Valorise l'emprunt visuel.
        /// </summary>
        /// <param name="empruntVisuel">L'emprunt visuel.</param>
        /// <param name="empruntMetier">L'emprunt métier.</param>
        /// <param name="empruntMetierCalcule">L'emprunt métier calcule.</param>
        /// <param name="visaEntite">Le visa.</param>
        /// <param name="radicaux">La liste des radicaux retournés par la couche service.</param>
        /// <param name="capitalRestantsDus">Les capitaux restants dus saisis des emprunts.</param>
        /// <param name="br">Le BusinessResult en sortie de la méthode.</param>
        private void ValoriserEmpruntVisuel(EmpruntConsultationVisuel empruntVisuel, Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt empruntMetier, DonneesCalculeesEmpruntConsultationEmprunt empruntMetierCalcule, VisaEntite visaEntite, IEnumerable<RadicalConsultationEmprunt> radicaux, List<DonneesCapitalRestantDuSaisiEmprunt> capitalRestantsDus, BusinessResult br)
        {
            BusinessResult brMethode = null;

            // EmpruntMetier
            empruntVisuel.Id = empruntMetier.Id;
            empruntVisuel.Numero = empruntMetier.Description.Numero;
            empruntVisuel.Libelle = empruntMetier.Description.Libelle;
            empruntVisuel.Provenance = empruntMetier.Provenance;
            // Description and its Simulation, InteretsFiscalementNonDeductibles,
            // GestionEngagements, TypeTaux and Categorie are dereferenced without a check. A loan
            // with a null description or null flags throws here, even though the description
            // helper below checks for null.
            empruntVisuel.Simulation = empruntMetier.Description.Simulation.Value;
            empruntVisuel.ExerciceCreationId = empruntMetier.ExerciceId;
            // Always reset to false at this stage, whatever the business loan holds.
            empruntVisuel.PasSeulPourLeCompteCapital = false;
            empruntVisuel.DateModifEcheancier = empruntMetier.DateModifEcheancier;
            empruntVisuel.DateModifCriteresEcheancier = empruntMetier.DateModifCriteresEcheancier;
            empruntVisuel.DateModifDescription = empruntMetier.DateModifDescription;
            empruntVisuel.DateModifAnalytique = empruntMetier.DateModifAnalytique;

            // EmpruntMetier.Description
            ValoriserEmpruntVisuelParEmpruntMetierDescription(empruntVisuel, empruntMetier.Description, out brMethode);
            // brMethode is reused for each sub-step. Merging straight after each call keeps every
            // step's messages before the variable is overwritten.
            br.Merge(brMethode);

            // EmpruntMetier.CriteresRemboursement
            ValoriserEmpruntVisuelParEmpruntMetierCriteresRemboursement(empruntVisuel, empruntMetier.CriteresRemboursement, out brMethode);
            br.Merge(brMethode);

            // EmpruntMetier.criteresCalculEcheancierEmprunt
            ValoriserEmpruntVisuelParEmpruntMetierCriteresCalculEcheancier(empruntVisuel, empruntMetier.CriteresCalculEcheancier);

            // DonneesCalculeesEmpruntConsultationEmprunt
            ValoriserEmpruntVisuelParEmpruntMetierCalcule(empruntVisuel, radicaux, empruntMetierCalcule);

            // Capitaux Restants Dus Saisis
            empruntVisuel.CapitalRestantDuSaisi = RecupCapitalRestantDuSaisi(empruntMetier, capitalRestantsDus);

            // Assignments are copied only when analytics exist. Otherwise the visual loan keeps
            // whatever default Affectations has.
            if (empruntMetier.Analytique != null)
            {
                empruntVisuel.Affectations = empruntMetier.Analytique.Affectations;
            }

            // The approval state is set last. A missing visa means "none". Otherwise it is "posed"
            // or "removed" according to VisaRules.
            ValoriserEmpruntVisuelParVisaEntiteMetier(empruntVisuel, visaEntite);
        }

        /// <summary>
        /// Valorise l'Emprunt Visuel par l'entité visa métier.
        /// </summary>
        /// <param name="empruntVisuel">Objet DTO Emprunt Visuel.</param>
        /// <param name="visaEntite">Objet Entité visa métier.</param>
        private static void ValoriserEmpruntVisuelParVisaEntiteMetier(EmpruntConsultationVisuel empruntVisuel, VisaEntite visaEntite)
        {
            if (empruntVisuel != null)
            {
                if (visaEntite == null)
                {
                    empruntVisuel.VisaTypePose = EnumTypeVisa.Aucun;
                }
                else
                {
                    // Collaborators and dates are copied in both cases, so a removed visa still
                    // shows who posed it and when.
                    if (VisaRules.VerifierVisaPose(visaEntite))
                    {
                        empruntVisuel.VisaTypePose = EnumTypeVisa.Pose;
                    }
                    else
                    {
                        empruntVisuel.VisaTypePose = EnumTypeVisa.Retire;
                    }

                    empruntVisuel.VisaCollaborateurPose = visaEntite.CollaborateurPoseVisa;
                    empruntVisuel.VisaCollaborateurRetrait = visaEntite.CollaborateurRetraitVisa;
                    empruntVisuel.VisaDatePose = visaEntite.DatePoseVisa;
                    empruntVisuel.VisaDateRetrait = visaEntite.DateRetraitVisa;
                }
            }
        }

        /// <summary>
        /// Valorise l'emprunt visuel par les critères de remboursement métier.
        /// </summary>
        /// <param name="empruntVisuel">Emprunt visuel.</param>
        /// <param name="criteresRemboursementEmprunt">Critères de remboursement de l'emprunt.</param>
        /// <param name="br">BusinessResult en sortie de la méthode.</param>
        private static void ValoriserEmpruntVisuelParEmpruntMetierCriteresRemboursement(EmpruntConsultationVisuel empruntVisuel, CriteresRemboursementEmprunt criteresRemboursementEmprunt, out BusinessResult br)
        {
            br = new BusinessResult();

            // With null criteria the repayment mode and accounts stay at their defaults, with no
            // error.
            if (empruntVisuel != null && criteresRemboursementEmprunt != null)
            {
                empruntVisuel.ModeRemboursement = criteresRemboursementEmprunt.ModeRemboursement;
                empruntVisuel.CompteAttenteIndividualise = criteresRemboursementEmprunt.CompteAttenteIndividualise;
                // ne pas faire hydratation du compte par le compte métier car il va être valorisé dans la partie liaison avec les autres ecran
                if (criteresRemboursementEmprunt.CompteAttenteId != null)
                {
                    empruntVisuel.CompteAttente = criteresRemboursementEmprunt.CompteAttente;
                    empruntVisuel.CompteAttenteId = criteresRemboursementEmprunt.CompteAttenteId;
                }
                if (criteresRemboursementEmprunt.CompteBanqueId != null)
                {
                    empruntVisuel.CompteBanque = criteresRemboursementEmprunt.CompteBanque;
                    empruntVisuel.CompteBanqueId = criteresRemboursementEmprunt.CompteBanqueId;
                }
            }
        }

        /// <summary>
        /// Valorise un emprunt visuel avec un emprunt métier.
        /// </summary>
        /// <param name="empruntVisuel">Emprunt visuel.</param>
        /// <param name="descriptionEmprunt">Description emprunt.</param>
        /// <param name="br">BusinessResult en sortie de la méthode.</param>
        private void ValoriserEmpruntVisuelParEmpruntMetierDescription(EmpruntConsultationVisuel empruntVisuel, DescriptionEmprunt descriptionEmprunt, out BusinessResult br)
        {
            br = new BusinessResult();

            if (empruntVisuel != null && descriptionEmprunt != null)
            {
                // When NumeroOrdre is null, the visual loan's current value is kept instead of
                // being cleared.
                if (descriptionEmprunt.NumeroOrdre != null)
                {
                    empruntVisuel.NumeroOrdre = descriptionEmprunt.NumeroOrdre.Value;
                }

                empruntVisuel.FraisDossier = descriptionEmprunt.FraisDossier;
                empruntVisuel.InteretsNonDeductibles = descriptionEmprunt.InteretsFiscalementNonDeductibles.Value;
                // Le compte des autres frais de l'emprunt visuel est rempli lors de la consultation d'un emprunt.
                empruntVisuel.AutresFrais = descriptionEmprunt.TypeAutresFrais;
                empruntVisuel.GestionEngagements = descriptionEmprunt.GestionEngagements.Value;
                empruntVisuel.PourcentageDeductibilite = descriptionEmprunt.PourcentageDeductibilite;
                // Compte
                // ne pas faire hydratation du compte par le compte métier car il va être valorisé dans la partie liaison avec les autres ecran
                empruntVisuel.Compte = descriptionEmprunt.CompteEmpruntId;

                BusinessResult brMethode;
                // Loading the account entity can add messages to br. Those are merged, so a failed
                // load does not stop the rest of the description from being valued.
                empruntVisuel.EntiteCompte = ChargerCompteEmprunt(empruntVisuel.Compte, out brMethode);
                br.Merge(brMethode);

                empruntVisuel.TypeTaux = descriptionEmprunt.TypeTaux.Value;
                empruntVisuel.Categorie = descriptionEmprunt.Categorie.Value;
                empruntVisuel.OrganismePreteur = descriptionEmprunt.OrganismePreteur;
                empruntVisuel.Groupe = descriptionEmprunt.Groupe;
                empruntVisuel.Commentaire = descriptionEmprunt.Commentaire;

                // Objet
                ValoriserEmpruntVisuelParIdObjet(empruntVisuel, descriptionEmprunt.ObjetId, out brMethode);
                br.Merge(brMethode);
            }
        }

        /// <summary>
        /// Valorise l'Emprunt Visuel avec l'Id de l'objet de l'emprunt.
        /// </summary>
        /// <param name="empruntVisuel">L'objet Emprunt Visuel.</param>
        /// <param name="objetId">L'Id de l'Objet de l'emprunt.</param>
        /// <param name="br">Le BusinessResult en sortie de méthode.</param>
        private void ValoriserEmpruntVisuelParIdObjet(EmpruntConsultationVisuel empruntVisuel, Guid? objetId, out BusinessResult br)
        {
            br = new BusinessResult();

            // With no object Id, both Objet and EntiteObjet stay untouched.
            if (empruntVisuel != null && objetId != null)
            {
                empruntVisuel.Objet = objetId;
                BusinessResult brMethode;
                // The loan object is read through the provider only when an Id exists. Its lookup
                // messages are passed up through br.
                ObjetEmprunt objetEmprunt = ProviderObjetEmprunt.KeyToEntity(empruntVisuel.Objet.Value, out brMethode);
                br.Merge(brMethode);
                empruntVisuel.EntiteObjet = objetEmprunt;
            }
        }
        #region Méthodes privées statiques
        /// <summary>
        /// Valorise un emprunt visuel avec un emprunt métier pour les critères de calcul de l'échéancier.
        /// </summary>
        /// <param name="empruntVisuel">Emprunt visuel.</param>
        /// <param name="criteresCalculEcheancierEmprunt">Critères du calcul de l'échéancier de l'emprunt.</param>
        private static void ValoriserEmpruntVisuelParEmpruntMetierCriteresCalculEcheancier(EmpruntConsultationVisuel empruntVisuel, CriteresCalculEcheancierEmprunt criteresCalculEcheancierEmprunt)
        {
            if (empruntVisuel != null && criteresCalculEcheancierEmprunt != null)
            {
                // NombrePeriodesDiffere is copied even when the simple criteria are absent.
                empruntVisuel.NombreEcheanceDiffere     = criteresCalculEcheancierEmprunt.NombrePeriodesDiffere;
                #region Critères Simples
                if (criteresCalculEcheancierEmprunt.CriteresSimples != null)
                {
                    // Critères simple Emprunt
                    empruntVisuel.MontantEmprunte           = criteresCalculEcheancierEmprunt.CriteresSimples.MontantEmprunte;
                    empruntVisuel.DateRealisation           = criteresCalculEcheancierEmprunt.CriteresSimples.DateRealisation;
                    empruntVisuel.NombrePeriodes            = criteresCalculEcheancierEmprunt.CriteresSimples.NombrePeriodes;
                    empruntVisuel.Date1ereEcheanceCapital   = criteresCalculEcheancierEmprunt.CriteresSimples.DatePremiereEcheanceCapital;
                    empruntVisuel.Date1ereEcheanceInterets  = criteresCalculEcheancierEmprunt.CriteresSimples.DatePremiereEcheanceInterets;
                    // PaiementDernierJourMois is read with .Value, so the simple criteria must
                    // always carry it.
                    empruntVisuel.InteretsPayesFinMois      = criteresCalculEcheancierEmprunt.CriteresSimples.PaiementDernierJourMois;
                    empruntVisuel.PeriodiciteCapital        = criteresCalculEcheancierEmprunt.CriteresSimples.PeriodiciteCapital;
                    empruntVisuel.MontantVersementForce     = criteresCalculEcheancierEmprunt.CriteresSimples.MontantVersementForce;
                    empruntVisuel.TypePaiementInterets      = criteresCalculEcheancierEmprunt.CriteresSimples.TypePaiementInterets;
                    empruntVisuel.ModeAmortissement         = criteresCalculEcheancierEmprunt.CriteresSimples.ModeAmortissement;
                    // A null deferral type leaves the visual default in place instead of
                    // overwriting it.
                    if (criteresCalculEcheancierEmprunt.CriteresSimples.TypeDiffere != null)
                    {
                        empruntVisuel.TypeDiffere           = criteresCalculEcheancierEmprunt.CriteresSimples.TypeDiffere.Value;
                    }
                }
                #endregion Critères Simples
                #region Critères Assurance Simple
                if (criteresCalculEcheancierEmprunt.Assurance != null && criteresCalculEcheancierEmprunt.Assurance.CriteresSimples != null)
                {
                    empruntVisuel.BaseCalculAssurances = criteresCalculEcheancierEmprunt.Assurance.CriteresSimples.BaseCalcul;
                    empruntVisuel.PeriodiciteAssurances = criteresCalculEcheancierEmprunt.Assurance.CriteresSimples.Periodicite;
                }
                #endregion Critères Assurance Simple
                #region Critères Autres Frais Simple
                if (criteresCalculEcheancierEmprunt.AutresFrais != null && criteresCalculEcheancierEmprunt.AutresFrais.CriteresSimples != null)
                {
                    empruntVisuel.BaseCalculAutresFrais = criteresCalculEcheancierEmprunt.AutresFrais.CriteresSimples.BaseCalcul;
                    empruntVisuel.PeriodiciteAutresFrais = criteresCalculEcheancierEmprunt.AutresFrais.CriteresSimples.Periodicite;
                }
                #endregion Critères Autres Frais Simple

                // When insurance is managed, Assurance and its simple criteria are dereferenced
                // without a check, so both must be present whenever GestionAssurances is true.
                if (criteresCalculEcheancierEmprunt.GestionAssurances != null && criteresCalculEcheancierEmprunt.GestionAssurances.Value == true)
                {
                    empruntVisuel.TypePaiementAssurances = criteresCalculEcheancierEmprunt.Assurance.CriteresSimples.TypePaiement;
                    empruntVisuel.AssuranceDansVersementConstant = criteresCalculEcheancierEmprunt.Assurance.CriteresSimples.InclusionVersementConstant;
                    empruntVisuel.Date1ereEcheanceAssurance = criteresCalculEcheancierEmprunt.Assurance.CriteresSimples.DatePremiereEcheance;
                    empruntVisuel.JourPaiementAssurance = criteresCalculEcheancierEmprunt.Assurance.CriteresSimples.JourPaiement;
                }
                else
                {
                    // When insurance is not managed, the payment fields are cleared so no values
                    // remain from an earlier valuation of the same object.
                    empruntVisuel.TypePaiementAssurances = null;
                    empruntVisuel.AssuranceDansVersementConstant = null;
                    empruntVisuel.Date1ereEcheanceAssurance = null;
                    empruntVisuel.JourPaiementAssurance = null;
                }

                // Null, whether read from the criteria or set just above, always becomes false, so
                // the screen never sees a null inclusion flag.
                if (empruntVisuel.AssuranceDansVersementConstant == null)
                {
                    empruntVisuel.AssuranceDansVersementConstant = false;
                }

                // A nullable bool compared with true is false for null, so a null
                // GestionAutresFrais is handled like false. The same rule as for insurance
                // applies: AutresFrais and its simple criteria must exist when the flag is true.
                if (criteresCalculEcheancierEmprunt.GestionAutresFrais == true)
                {
                    empruntVisuel.TypePaiementAutresFrais = criteresCalculEcheancierEmprunt.AutresFrais.CriteresSimples.TypePaiement;
                    empruntVisuel.AutresFraisDansVersementConstant = criteresCalculEcheancierEmprunt.AutresFrais.CriteresSimples.InclusionVersementConstant;
                    empruntVisuel.Date1ereEcheanceAutresFrais = criteresCalculEcheancierEmprunt.AutresFrais.CriteresSimples.DatePremiereEcheance;
                    empruntVisuel.JourPaiementAutresFrais = criteresCalculEcheancierEmprunt.AutresFrais.CriteresSimples.JourPaiement;
                }
                else
                {
                    empruntVisuel.TypePaiementAutresFrais = null;
                    empruntVisuel.AutresFraisDansVersementConstant = null;
                    empruntVisuel.Date1ereEcheanceAutresFrais = null;
                    empruntVisuel.JourPaiementAutresFrais = null;
                }

                // Same rule as for insurance: the inclusion flag for other fees always ends up
                // true or false.
                if (empruntVisuel.AutresFraisDansVersementConstant == null)
                {
                    empruntVisuel.AutresFraisDansVersementConstant = false;
                }
            }
        }
        #endregion
    }
}
