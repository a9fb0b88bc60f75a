/*
 * Builds a BellatroDossierV2 for one dossier id by loading the Compta Générale dossier and its
 * enterprise description, then adding group and site data from the GI service, the permanent
 * dossier, dictionary values, conventions, associates with their DRPMSA and declarations, and
 * external exercises. The constructor copies the external context into ServiceContext.Current,
 * which the GI lookup later reads for the user id. The steps in CreerDossierSuiviEDI must run in
 * their shown order: the first step sets Id, Reference and Client.Id, and the later steps read
 * those values. Each step returns a BusinessResult that is merged into one accumulated result.
 * Several steps check IsSuccess on that accumulated result before they keep their data.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.Constantes;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.LienISAEDI.InterfaceFabriques;
using Lanlavik.Compta.External.LienISAEDI.Version2;
using Lanlavik.Data;
using System;
using System.Collections.Generic;



namespace Lanlavik.Compta.External.LienISAEDI.Fabriques
{
    /// <summary>
    /// Classe factory qui interroge les services Compta Générale pour constituer un dossier suivi EDI
    /// </summary>
    public class DossierEchangeEDI : IDossierEchangeEDI
    {
        /// <summary>
        /// Le contexte passé au service pour pouvoir faire un appel GI
        /// </summary>

        private readonly Progiciel.ServiceModel.ExternalContextV1 _contexte;
        /// <summary>
        /// Service interne pour la lecture des valeurs dico
        /// </summary>

        private readonly LireValDico _lisreValdico;

        /// <summary>
        /// Constructeur avec le contexte d'appel du service
        /// </summary>
        /// <param name="contexte">Le contexte appelant le service</param>
        public DossierEchangeEDI(Progiciel.ServiceModel.ExternalContextV1 contexte)
        {
            // Kept so later GI and external-exercise calls can pass the same caller context.
            _contexte = contexte;
            // One dictionary reader is shared by the evaluation code, convention, FLTRTVA flag and
            // external-exercise steps.
            _lisreValdico = new LireValDico();
            // Must run before ConstruitDossierEntreprise, which parses
            // ServiceContext.Current.UserId with new Guid(string). That constructor throws if the
            // string is null or not a GUID, rather than adding an error to the result.
            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(_contexte);
        }

        /// <summary>
        /// Méthode qui construit le dossier suivi EDI.
        /// </summary>
        /// <param name="dossierID">Id du dossier à construire</param>
        /// <returns></returns>
        public BusinessResult<BellatroDossierV2> CreerDossierSuiviEDI(Guid dossierID)
        {
            // Value is created up front, so the caller gets a non-null BellatroDossierV2 even when
            // every load below fails.
            var businessResult = new BusinessResult<BellatroDossierV2> { Value = new BellatroDossierV2() };

            // The dossier is loaded at the DossierSansPaie content level, through
            // ChargerDossierParEntrepriseId, with the incoming id.
            var serviceDossier = new Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierService();
            Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu =
                Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.DossierSansPaie;
            var dossierResult = serviceDossier.ChargerDossierParEntrepriseId(dossierID, niveauContenu);
            // The load result is merged first so its errors reach the caller even when the rest is
            // skipped.
            businessResult.Merge(dossierResult);

            // If the dossier cannot be loaded, the result carries the load errors and an empty
            // BellatroDossierV2.
            if (dossierResult.IsSuccess && dossierResult.Value != null)
            {
                // Starts as an empty result so entreprise.Value is null when the dossier has no
                // DossierEntreprise. ConstruitDossierEtDescriptionClient accepts a null
                // enterprise.
                var entreprise = new BusinessResult<Entreprise>();
                if (dossierResult.Value.DossierEntreprise != null)
                {
                    var serviceEntreprise = new EntrepriseService();
                    entreprise = serviceEntreprise.LireEntreprise(dossierResult.Value.DossierEntreprise.EntrepriseId);
                    businessResult.Merge(entreprise);
                }

                // Fills Id, Reference and Client, and this must come first.
                // ConstruitDossierEntreprise reads Client.Id, the associate DRPMSA lookup reads
                // Client.Id, and the dictionary reads use Id.
                businessResult.Merge(ConstruitDossierEtDescriptionClient(businessResult.Value, dossierResult.Value, entreprise.Value));

                // ceci pour tester que le dossier est correctement intégrée dans l'entreprise sinon c'est que pb d'intégration ultérieur
                if (dossierResult.Value.DossierEntreprise != null && !GuidHelper.IsNullOrEmpty(dossierResult.Value.DossierEntreprise.Id))
                {
                    // Adds group, site, sector, tax codes, email, collaborators, SIRET and legal
                    // form, and does nothing when Client.Id is empty.
                    businessResult.Merge(ConstruitDossierEntreprise(businessResult.Value));
                    // Reads the DDISA dictionary to set CodeEvaluation.
                    businessResult.Merge(ObtenirCodeEvaluationDossier(businessResult.Value));
                    // Conventions are deduced from DOISA and DDISA dictionary values read with the
                    // incoming dossier id.
                    businessResult.Merge(ObtenirConventions(businessResult.Value, dossierID));

                    // The same exercise list later feeds each associate's declarations.
                    var businessListeExercices = ListeExerciceEchandeEDI.ObtenirListeExercice(dossierID);
                    businessResult.Merge(businessListeExercices);

                    // This test uses the accumulated result and not only the exercise call. Any
                    // earlier merged failure therefore replaces the exercises with an empty list,
                    // and a null list is also replaced. In both cases the associate step gets a
                    // non-null list.
                    if (!businessResult.IsSuccess || businessListeExercices.Value == null)
                        businessListeExercices.Value = new List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>();

                    // Builds associates after the exercises are settled, because each associate's
                    // declarations are built from that list.
                    businessResult.Merge(ConstruitListeAssocie(businessResult.Value, dossierID, businessListeExercices.Value));

                    // The dossier code serves as the reference for the external exercise lookup.
                    string dossierReference = dossierResult.Value.Code;

                    // Reset here so ListeExercice is an empty list, not null, whenever this branch
                    // runs, even if no external exercises come back.
                    businessResult.Value.ListeExercice = new List<BellatroExerciceV2>();

                    var listeExerciceEchange = new ListeExerciceEchandeEDI();
                    // Passes the shared context and dictionary reader to the exercise helper.
                    var resultexercice = listeExerciceEchange.ObtenirListeExerciceExterne(dossierID, dossierReference, _contexte, _lisreValdico);

                    businessResult.Merge(resultexercice);

                    // External exercises are kept only if the accumulated result is still
                    // successful and the list has items. Otherwise errors from earlier steps leave
                    // ListeExercice empty.
                    if (businessResult.IsSuccess && resultexercice != null && resultexercice.Value != null && resultexercice.Value.Count > 0)
                        businessResult.Value.ListeExercice.AddRange(resultexercice.Value);
                }
            }

            // The caller gets the partly built dossier together with every merged error. A failure
            // in one step does not stop the steps that follow it.
            return businessResult;
        }

        #region ConstruitDossierEtDescriptionClient

        /// <summary>
        /// Construit les informations du dossier plus les informations du client dans le dossier EDI
        /// </summary>
        /// <param name="bellatroDossierV2">Le dossier à construire</param>
        /// <param name="dossier">Le dossier d'où viennent les infos pour la construction</param>
        /// <param name="entreprise">Description de l'entreprise lié au dossier</param>
        /// <returns></returns>
        private static BusinessResult ConstruitDossierEtDescriptionClient(BellatroDossierV2 bellatroDossierV2, Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, Entreprise entreprise)
        {
            // Nothing is merged into this result, so the method always returns a result with no
            // errors of its own.
            var businessResult = new BusinessResult();

            bellatroDossierV2.Id = dossier.Id;
            bellatroDossierV2.Reference = dossier.Code;

            // Client is created even without an enterprise link, so later reads of Client.Id find
            // Guid.Empty and not a null reference.
            bellatroDossierV2.Client = new BellatroClientV2();

            if (dossier.DossierEntreprise != null)
            {
                // The enterprise id from the dossier becomes the client id used by the GI and
                // DRPMSA lookups.
                bellatroDossierV2.Client.Id = dossier.DossierEntreprise.EntrepriseId;

                if (entreprise != null && entreprise.Description != null)
                {
                    // InformationsJuridiques is read only when present, like the other
                    // Description sections.
                    if (entreprise.Description.InformationsJuridiques != null)
                        bellatroDossierV2.DateCessionActivite = entreprise.Description.InformationsJuridiques.DateFinActivite;
                    // The client's company flag comes from the enterprise type through the shared
                    // rules.
                    bellatroDossierV2.Client.Societe = Rules.LienISAEDIServiceV2Rules.DeterminerSocieteClient(entreprise.Description.TypeEntreprise);
                    // The rules fill the dossier name and the client's name fields from the
                    // description.
                    Rules.LienISAEDIServiceV2Rules.DetermineNomDossierNomPrenomClient(bellatroDossierV2, entreprise.Description);

                    if (entreprise.Description.InformationsTva != null)
                    {
                        // The rules set the VAT periodicity and the CA12 filing data from
                        // PeriodiciteTVAId.
                        Rules.LienISAEDIServiceV2Rules.DeterminerPeriodiciteTVAEtDepotExerciceCA12(bellatroDossierV2, entreprise.Description.InformationsTva.PeriodiciteTVAId);

                        // JourDepot changes only when the text parses as an int. For example, "15"
                        // sets 15, while "15e" or an empty string leave the existing value.
                        if (!string.IsNullOrEmpty(entreprise.Description.InformationsTva.JourLimiteDepot))
                            if (int.TryParse(entreprise.Description.InformationsTva.JourLimiteDepot, out int jourDepot))
                                bellatroDossierV2.JourDepot = jourDepot;

                        if (entreprise.Description.InformationsTva.RealisationDeclarationTVAId.HasValue)
                        {
                            // Only Debits and Encaissement have a Bellatro equivalent. Any other
                            // value, or no value, clears RealisationDeclarationTVA to null.
                            switch (entreprise.Description.InformationsTva.RealisationDeclarationTVAId.Value)
                            {
                                case RealisationDeclarationTVA.Debits:
                                    bellatroDossierV2.RealisationDeclarationTVA = BellatroRealisationDeclarationTVAV2.Debit;
                                    break;
                                case RealisationDeclarationTVA.Encaissement:
                                    bellatroDossierV2.RealisationDeclarationTVA = BellatroRealisationDeclarationTVAV2.Encaissement;
                                    break;
                                default:
                                    bellatroDossierV2.RealisationDeclarationTVA = null;
                                    break;
                            }
                        }
                        else
                            bellatroDossierV2.RealisationDeclarationTVA = null;
                    }

                    if (entreprise.Description.InformationsFiscales != null)
                    {
                        // The rules turn the EstSoumisIS flag into the tax nature abbreviation.
                        bellatroDossierV2.AbreviationNatureImpot = Rules.LienISAEDIServiceV2Rules.DeterminerAbreviationNatureImpot(entreprise.Description.InformationsFiscales.EstSoumisIS);
                    }

                    if (entreprise.Description.InformationsComptables != null)
                    {
                        // Copies the accounting dossier label as given.
                        bellatroDossierV2.LibelleDossierComptable = entreprise.Description.InformationsComptables.LibelleDossierTortalia;
                    }


                    string abreviationTypeDeclaTVA = null;

                    // The declaration type needs both the VAT section (liability and periodicity)
                    // and the accounting section (dossier type). If either section is missing,
                    // AbreviationTypeDeclaTVA is not set.
                    if (entreprise.Description.InformationsTva != null && entreprise.Description.InformationsComptables != null)
                    {
                        abreviationTypeDeclaTVA = Rules.LienISAEDIServiceV2Rules.DeterminerCodeDeclTVAPourAbreviationTypeDeclaTVA(entreprise.Description.InformationsTva.InformationAssujetissementId, entreprise.Description.InformationsTva.PeriodiciteTVAId, entreprise.Description.InformationsComptables.TypeDossierId);
                        bellatroDossierV2.AbreviationTypeDeclaTVA = abreviationTypeDeclaTVA;
                    }
                }
            }

            // Returns an empty result. Missing sections leave fields unset and add no errors.
            return businessResult;
        }


        /// <summary>
        /// Méthode pour construire l'entreprise pour le dossier EDI
        /// </summary>
        /// <param name="bellatroDossierV2"></param>
        /// <returns></returns>
        private BusinessResult ConstruitDossierEntreprise(BellatroDossierV2 bellatroDossierV2)
        {
            var businessResult = new BusinessResult();

            // The GI enterprise service comes from the shared service provider, not from a new
            // instance.
            var gIEntrepriseService = Compta.Common.ExternalServicesHelper.ServiceProvider.GetService<GI.External.GestionInterne.Tiers.IDPEntrepriseServiceV1>();

            // Reads the user id that the constructor's context copy put in place.
            Guid utilisateurId = new Guid(Progiciel.ServiceModel.ServiceContext.Current.UserId);
            // With an empty client id, both the GI lookup and the permanent-dossier lookup are
            // skipped, and an empty result is returned.
            if (!GuidHelper.IsNullOrEmpty(bellatroDossierV2.Client.Id))
            {
                var businessResultEntreprise = gIEntrepriseService.LireInformationsEntreprise(_contexte, utilisateurId, bellatroDossierV2.Client.Id);
                // GI results are merged at the Erreur level of COSimpleBusinessResultV2.
                businessResult.Merge(businessResultEntreprise, External.Common.COSimpleBusinessResultV2.Erreur);

                // Fields are copied only from a successful, non-null GI answer. Otherwise they
                // keep their earlier values.
                if (businessResultEntreprise.IsSuccess && businessResultEntreprise.Value != null)
                {
                    bellatroDossierV2.CodeGroupe = businessResultEntreprise.Value.InformationsGI.CodeGroupe;
                    bellatroDossierV2.CodeSite = businessResultEntreprise.Value.InformationsGI.Site.CodeSite;
                    bellatroDossierV2.CodeSecteur = businessResultEntreprise.Value.InformationsGI.CodeSecteur;
                    bellatroDossierV2.AbreviationCategorieRevenu = businessResultEntreprise.Value.CodeCategorieRevenu;
                    bellatroDossierV2.AbreviationRegimeFiscale = businessResultEntreprise.Value.CodeRegimeFiscal;
                    bellatroDossierV2.Email = businessResultEntreprise.Value.Coordonnees.Email;
                }


                // The permanent dossier is loaded whether or not the GI call succeeded.
                var serviceDPEntreprise = new Compta.Common.GestionEntreprises.DPEntrepriseService();

                // This lookup uses the dossier id (bellatroDossierV2.Id), not the client id
                // checked above.
                var resultDP = serviceDPEntreprise.ChargerEntreprise(bellatroDossierV2.Id);
                businessResult.Merge(resultDP);
                // Calls the static overload, which copies the responsible person, collaborators,
                // SIRET and legal form.
                if (resultDP.IsSuccess && resultDP.Value != null)
                    ConstruitDossierEntreprise(bellatroDossierV2, resultDP.Value);
            }

            return businessResult;
        }

        /// <summary>
        /// Méthode pour construire le dossier entreprise à partir du DP
        /// </summary>
        /// <param name="bellatroDossierV2">Le dossier avec entreprise pour retour</param>
        /// <param name="dpEntreprise">Le dossier permanent</param>
        private static void ConstruitDossierEntreprise(BellatroDossierV2 bellatroDossierV2, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.DPEntreprise dpEntreprise)
        {
            if (dpEntreprise != null)
            {
                // Without a principal collaborator, ResponsableId is set to Guid.Empty and not
                // left at a previous value.
                if (dpEntreprise.CollaPrincipal != null)
                    bellatroDossierV2.ResponsableId = dpEntreprise.CollaPrincipal.Id;
                else
                    bellatroDossierV2.ResponsableId = Guid.Empty;
                // The collaborator list is replaced on each call, so it is empty rather than null
                // when CollaResp is missing.
                bellatroDossierV2.ListeCollaborateurId = new List<Guid>();
                if (dpEntreprise.CollaResp != null)
                {
                    foreach (var collaborateur in dpEntreprise.CollaResp)
                    {
                        // Collaborators with an empty id are left out. For example, ids {A, empty,
                        // B} give a list of {A, B}.
                        if (!GuidHelper.IsNullOrEmpty(collaborateur.Id))
                        {
                            bellatroDossierV2.ListeCollaborateurId.Add(collaborateur.Id);
                        }
                    }
                }
                // SIRET and legal form are copied as they are, including null.
                bellatroDossierV2.Client.SIRET = dpEntreprise.NumeroSiret;
                bellatroDossierV2.Client.FormeJuridique = dpEntreprise.CodeFormeJuridique;
            }
        }


        /// <summary>
        /// Méthode pour obtenir le code évaluation du dossier
        /// </summary>
        /// <param name="bellatroDossierV2"></param>
        /// <returns></returns>
        private BusinessResult ObtenirCodeEvaluationDossier(BellatroDossierV2 bellatroDossierV2)
        {
            var businessResult = new BusinessResult();

            // Reads the whole DDISA dictionary for this dossier. The evaluation code is derived
            // from its values.
            var businessResults = _lisreValdico.DonnerDictionnaire(bellatroDossierV2.Id, CstLienBellatroEDI.DictionnaireDDISA);
            businessResult.Merge(businessResults);

            // CodeEvaluation is left unchanged when the dictionary read fails or returns nothing.
            if (businessResults.IsSuccess && businessResults.Value != null)
                bellatroDossierV2.CodeEvaluation = Rules.LienISAEDIServiceV2Rules.ObtenirCodeEvaluation(businessResults.Value);

            return businessResult;
        }
        #endregion

        #region ConstruitListeAssocie

        /// <summary>
        /// Méthode pour constuire la liste des associés de l'entreprise
        /// </summary>
        /// <param name="isadossierV2">Le dossier EDI cible</param>
        /// <param name="dossierID">Id du dossier pour la recherche des informations page des associés</param>
        /// <param name="exercices">La liste des exercices pour alimenter la liste de déclarations des associés</param>
        /// <returns></returns>
        private BusinessResult ConstruitListeAssocie(BellatroDossierV2 isadossierV2, Guid dossierID, List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exercices)
        {
            var businessResult = new BusinessResult();
            // Associates are loaded through the static LienISAEDIService with the incoming dossier
            // id.
            var businessResultAssocie = Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI.LienISAEDIService.ChargerAssociesEDI(dossierID);
            businessResult.Merge(businessResultAssocie);
            // On a failed or null load, ListeAssocie is not assigned at all. It is reset only
            // inside ConstruitAssocieAvecDRPMSA.
            if (businessResultAssocie.IsSuccess && businessResultAssocie.Value != null)
            {
                businessResult.Merge(ConstruitAssocieAvecDRPMSA(isadossierV2, exercices, businessResultAssocie.Value));
            }

            return businessResult;
        }

        /// <summary>
        /// Méthode pour constuire la liste des associés de l'entreprise
        /// </summary>
        /// <param name="bellatroDossierV2">Le dossier EDI cible</param>
        /// <param name="exercices">La liste des exercices pour alimenter la liste de déclarations des associés</param>
        /// <param name="associes">La liste des associés issus de la page des associés</param>
        /// <returns></returns>
        private BusinessResult ConstruitAssocieAvecDRPMSA(BellatroDossierV2 bellatroDossierV2, List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exercices, List<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.AssocieEDI> associes)
        {
            var businessResult = new BusinessResult();

            // Replaced here, so an empty associate list gives an empty ListeAssocie, not a null
            // one.
            bellatroDossierV2.ListeAssocie = new List<BellatroAssocieV2>();
            BellatroAssocieV2 bellatroAssocieV2;

            bool eDIFLTRTVA = false;
            // The DOISA FLTRTVA flag is read once for all associates. If the read fails, the flag
            // stays false and the error is merged.
            var businessResultEDIFLTRTVA = _lisreValdico.DonneValeurEDI(bellatroDossierV2.Id, CstLienBellatroEDI.DictionnaireDOISA, CstLienBellatroEDI.VariableFLTRTVA);
            businessResult.Merge(businessResultEDIFLTRTVA);
            if (businessResultEDIFLTRTVA.IsSuccess)
                eDIFLTRTVA = businessResultEDIFLTRTVA.Value;


            // Each associate gets its DRPMSA list and its declaration list, and is added even when
            // both lookups fail.
            foreach (var associe in associes)
            {
                // Nom takes the married name (NomMarital).
                bellatroAssocieV2 = new BellatroAssocieV2
                {
                    Id = associe.Id,
                    Nom = associe.NomMarital,
                    Prenom = associe.Prenom,
                    Nir = associe.Nir
                };

                // The DRPMSA search is by client id and the associate's Nir. The FLTRTVA flag
                // controls how the Bellatro lists are converted.
                businessResult.Merge(ObtenirListeDRPMSAPourAssocie(bellatroAssocieV2, bellatroDossierV2.Client.Id, eDIFLTRTVA));
                // Declarations come from the MSDR1 dictionary values for this associate over the
                // given exercises.
                businessResult.Merge(ObtenirListeDeclarationAssociePourAssocie(bellatroDossierV2.Id, associe, exercices, bellatroAssocieV2));

                bellatroDossierV2.ListeAssocie.Add(bellatroAssocieV2);
            }

            return businessResult;
        }


        /// <summary>
        /// Méthode pour obtenir la liste des DRPMSAEDI de l'associé
        /// </summary>
        /// <param name="associe">L'associé ciblé</param>
        /// <param name="clientID">Id du client pour recherche DRPMSAEDI par page</param>
        /// <param name="eDIFLTRTVA">Valeur si la conversion des crédits doit être effective ou non</param>
        /// <returns></returns>
        private static BusinessResult ObtenirListeDRPMSAPourAssocie(BellatroAssocieV2 associe, Guid clientID, bool eDIFLTRTVA)
        {
            var businessResult = new BusinessResult();
            // Collects every page of DRPMSA rows for this client and Nir.
            var businessResultDRPMSAL = ObtenirDRPMSAEDI(clientID, associe.Nir);
            businessResult.Merge(businessResultDRPMSAL);

            // ListeDRPMSA is created only when at least one row was found. With no rows it is not
            // assigned by this method.
            if (businessResultDRPMSAL.IsSuccess && businessResultDRPMSAL.Value != null && businessResultDRPMSAL.Value.Count > 0)
            {
                associe.ListeDRPMSA = new List<BellatroDRPMSAV2>();

                // The shared pump converts the EDI rows, applying the FLTRTVA flag.
                var businessResultListeDRPMSAEDI = Rules.PompeEDIVersBellatroV2.PompeListeDRPMSAEDIVersBellatroDRPMSAV2(eDIFLTRTVA, businessResultDRPMSAL.Value);
                businessResult.Merge(businessResultListeDRPMSAEDI);
                // This checks the accumulated result, so a failed page load merged above also
                // keeps the converted rows out.
                if (businessResult.IsSuccess && businessResultListeDRPMSAEDI != null && businessResultListeDRPMSAEDI.Value != null && businessResultListeDRPMSAEDI.Value.Count > 0)
                    associe.ListeDRPMSA.AddRange(businessResultListeDRPMSAEDI.Value);
            }

            return businessResult;
        }

        /// <summary>
        /// Méthode pour charger par page les DRPMSAEDI de l'associé
        /// </summary>
        /// <param name="clientID">Id du client pour recherche DRPMSAEDI par page</param>
        /// <param name="numeroSecuriteSociale">Nir de l'associé</param>
        /// <returns></returns>
        private static BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.DRPMSAEDI>> ObtenirDRPMSAEDI(Guid clientID, string numeroSecuriteSociale)
        {
            // The accumulator starts with an empty list, so Value is never null even if every page
            // fails.
            var businessResultDRPMSA = new BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.DRPMSAEDI>> { Value = new List<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.DRPMSAEDI>() };
            PaginatedBusinessResult<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.CleEchangeEDI, List<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.DRPMSAEDI>> businessResultPaginatedDRPMSA = new PaginatedBusinessResult<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.CleEchangeEDI, List<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.DRPMSAEDI>>();
            // The first request passes the NextKey of a newly built result. Each later request
            // passes the key returned by the page before.
            do
            {
                // The page is loaded for this client and Nir, starting from the current key.
                businessResultPaginatedDRPMSA = Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI.LienISAEDIService.ChargerListeDRPMSAParPage(clientID, businessResultPaginatedDRPMSA.NextKey, numeroSecuriteSociale);
                businessResultDRPMSA.Merge(businessResultPaginatedDRPMSA);
                // Rows are appended only while the accumulated result is successful. After one
                // failed page, later pages are no longer added.
                if (businessResultDRPMSA.IsSuccess && businessResultPaginatedDRPMSA != null && businessResultPaginatedDRPMSA.Value != null && businessResultPaginatedDRPMSA.Value.Count > 0)
                    businessResultDRPMSA.Value.AddRange(businessResultPaginatedDRPMSA.Value);
            }
            while (businessResultPaginatedDRPMSA.IsSuccess && businessResultPaginatedDRPMSA.NextKey != null);
            return businessResultDRPMSA;
        }


        /// <summary>
        /// Méthode pour obtenir la liste des déclarations d'un associé ciblé
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="associe">L'associé ciblé</param>
        /// <param name="listeExercices">La liste des exercices non fermés</param>
        /// <param name="bellatroAssocieV2">Y associer la liste obtenue</param>
        /// <returns></returns>
        private static BusinessResult ObtenirListeDeclarationAssociePourAssocie(Guid dossierId, Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.AssocieEDI associe, List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices, BellatroAssocieV2 bellatroAssocieV2)
        {
            BusinessResult businessResult = new BusinessResult();
            // The declaration list is always created, so it is empty rather than null when the
            // dictionary read fails.
            bellatroAssocieV2.ListeDeclarationAssocie = new List<BellatroDeclarationAssocieV2>();
            // The MSDR1 values are read by dossier, associate id and the given exercises.
            var businessResultDico = LireValDico.RecupererValeurDictionnaireMSDR1(dossierId, associe.Id, listeExercices);
            businessResult.Merge(businessResultDico);
            if (businessResultDico.IsSuccess && businessResultDico.Value != null)
            {
                // The rules pair the associate with the exercises and the dictionary values to
                // build the declarations.
                var businessResultListeDeclarationAssocieV2 = Rules.LienISAEDIServiceV2Rules.ObtenirListeBellatroDeclarationAssocieV2(associe, listeExercices, businessResultDico.Value);
                businessResult.Merge(businessResultListeDeclarationAssocieV2);
                // Only a successful, non-empty list is appended.
                if (businessResultListeDeclarationAssocieV2.IsSuccess && businessResultListeDeclarationAssocieV2.Value != null && businessResultListeDeclarationAssocieV2.Value.Count > 0)
                    bellatroAssocieV2.ListeDeclarationAssocie.AddRange(businessResultListeDeclarationAssocieV2.Value);

            }

            return businessResult;
        }


        /// <summary>
        /// Méthode pour obtenir les conventions EDI DOISA, DDISA et les inférer s'il s'agit de ceux-ci
        /// </summary>
        /// <param name="bellatroDossierV2">Le dossier v2</param>
        /// <param name="dossierId">Id du dossier pour les informations convention</param>
        /// <returns></returns>
        private BusinessResult ObtenirConventions(BellatroDossierV2 bellatroDossierV2, Guid dossierId)
        {
            var businessResult = new BusinessResult();
            // Reads the DOISA and DDISA dictionary values with the incoming dossier id, not
            // bellatroDossierV2.Id.
            var businessResultDictionnaire = _lisreValdico.RecupererValeurDictionnaireDOISADDISA(dossierId);
            businessResult.Merge(businessResultDictionnaire);
            // The accumulated result is tested here, so a failed read leaves the conventions
            // unset. An empty dictionary also leaves them unset.
            if (businessResult.IsSuccess && businessResultDictionnaire != null && businessResultDictionnaire.Value != null && businessResultDictionnaire.Value.Count > 0)
            {
                // The rules set the EDI convention fields on the dossier directly from the
                // dictionary values.
                Rules.LienISAEDIServiceV2Rules.DeduireConventionsEDI(bellatroDossierV2, businessResultDictionnaire.Value);
            }
            return businessResult;
        }

        #endregion
    }
}
