/*
 * Turns an existing tiers from a natural person into a company, or from a company into a natural
 * person, by filling and running one stored procedure per direction inside a
 * CFGIPDataAccessSession. Each method creates a BusinessResult, gives it to the session, copies
 * the fields of the incoming object into the procedure's parameters, runs the command, and then
 * reads output.IsSuccess to decide what comes next. The company direction adds a second step in
 * the same session: when the procedure succeeded, it saves a new principal establishment for the
 * company and merges that result into output. The session is completed only when output is still
 * successful after every step, so both steps succeed together or the session is not completed.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using System;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Classe des méthodes relatives à la tranformation d'un tiers.
    /// </summary>
    internal static class TransformationTiersDalSql
    {
        #region Méthodes publiques

        /// <summary>
        /// Transforme le type de tiers d'une personne physique en entreprise
        /// </summary>
        /// <param name="connexion">Objet ConnectBase contenant la chaîne de connexion à l'application</param>
        /// <param name="entreprise">Entreprise</param>
        /// <returns>Résultat de l'opération</returns>
        public static BusinessResult TransformePersonnePhysiqueEnEntreprise(ConnectBase connexion, Entreprise entreprise)
        {
            // Shared result for the whole method: the session below receives it, the establishment
            // save is merged into it, and its IsSuccess decides whether Complete is called.
            BusinessResult output = new BusinessResult();
            // Stays false through the method and is the value passed to EnregistreEtablissement
            // below.
            bool indEtablissementPrincipalExistant = false;

            // Both the stored procedure and the establishment save run inside this one session, so
            // the Complete call at the end covers both steps.
            using (CFGIPDataAccessSession s = new CFGIPDataAccessSession(connexion, output))
            {
                // The descriptor supplies the procedure's SQL name and one parameter object per
                // input, so every SetParam below is matched by descriptor rather than by a literal
                // parameter name.
                var procTransformeV2 = DbDescription.CFGIP.ProcStoTransformePersonnePhysiqueEnEntrepriseV2;
                using (DataAccessCommand command = s.CreateStoredProcCommand(procTransformeV2.SqlName))
                {
                    // Paramètres tiers
                    command.SetParam(procTransformeV2.TiersId, entreprise.Id);
                    // ADate is sent whatever the description date holds, even default(DateTime),
                    // while DerniereDescriptionADate further down is sent only for a real date.
                    command.SetParam(procTransformeV2.ADate, entreprise.Description.DateDescription);
                    // The domain comes from the ambient ServiceContext, not from the entreprise,
                    // so a current context with its DomainId must be in place before this method
                    // is called.
                    command.SetParam(procTransformeV2.DomaineId, ServiceContext.Current.DomainId);

                    // Paramètres entreprise
                    command.SetParam(procTransformeV2.CreationDate, entreprise.CreationDate);
                    command.SetParam(procTransformeV2.CessationDate, entreprise.CessationDate);
                    command.SetParam(procTransformeV2.DateInscriptionRcs, entreprise.DateInscriptionRCS);
                    command.SetParam(procTransformeV2.LieuInscriptionRCS, entreprise.LieuInscriptionRCS);
                    command.SetParam(procTransformeV2.DateInscriptionRm, entreprise.DateInscriptionRM);
                    command.SetParam(procTransformeV2.LieuInscriptionRM, entreprise.LieuInscriptionRM);
                    command.SetParam(procTransformeV2.NrFiscal, entreprise.NrFiscal);
                    command.SetParam(procTransformeV2.NrRcs, entreprise.NrRCS);
                    command.SetParam(procTransformeV2.NrRm, entreprise.NrRM);
                    command.SetParam(procTransformeV2.NrNationalEmetteur, entreprise.NrNationalEmetteur);
                    command.SetParam(procTransformeV2.NrTvaIntracommunautaire, entreprise.NrTvaIntracommunautaire);
                    command.SetParam(procTransformeV2.Siren, entreprise.Siren);
                    // The tiers id is reused as the id of the latest company description; when it
                    // is null or an empty Guid this parameter is not set at all.
                    if (!GuidHelper.IsNullOrEmpty(entreprise.Id))
                    {
                        command.SetParam(procTransformeV2.DerniereDescriptionEntrepriseId, entreprise.Id);
                    }
                    // An unset date is default(DateTime), that is 0001-01-01; in that case
                    // DerniereDescriptionADate is not set, although ADate above was already sent
                    // with that same value.
                    if (entreprise.Description.DateDescription != default(DateTime))
                    {
                        command.SetParam(procTransformeV2.DerniereDescriptionADate, entreprise.Description.DateDescription);
                    }
                    command.SetParam(procTransformeV2.Ics, entreprise.Ics);
                    command.SetParam(procTransformeV2.MotifCreation, entreprise.MotifCreation);
                    command.SetParam(procTransformeV2.DateLiquidation, entreprise.DateLiquidation);

                    // Paramètres description entreprise
                    if (!string.IsNullOrWhiteSpace(entreprise.Description.CategorieJuridique))
                    {
                        command.SetParam(procTransformeV2.CategorieJuridiqueCodeInsee, entreprise.Description.CategorieJuridique);
                    }
                    if (!string.IsNullOrWhiteSpace(entreprise.Description.CategorieRevenu))
                    {
                        command.SetParam(procTransformeV2.CategorieRevenuId, entreprise.Description.CategorieRevenu);
                    }
                    // From here on, plain description fields are passed as they are, with no
                    // emptiness check, so null values go to SetParam unchanged.
                    command.SetParam(procTransformeV2.CodeNafId, entreprise.Description.CodeApe2);
                    command.SetParam(procTransformeV2.CodeCpfId, entreprise.Description.CodeCPF);
                    command.SetParam(procTransformeV2.Denomination, entreprise.Description.Denomination);
                    command.SetParam(procTransformeV2.LibelleActivite, entreprise.Description.LibelleActivite);
                    command.SetParam(procTransformeV2.NomCommercial, entreprise.Description.NomCommercial);
                    // The tax regime is sent only when it has a value and
                    // EntrepriseRules.ValidationRegimeFiscal accepts it; a regime that is present
                    // but rejected leaves RegimeFiscalId unset, just as a missing one does.
                    if (entreprise.Description.RegimeFiscal != null && EntrepriseRules.ValidationRegimeFiscal(entreprise.Description.RegimeFiscal.Value))
                    {
                        // The enum is cast to int? so the procedure receives the regime's numeric
                        // value.
                        command.SetParam(procTransformeV2.RegimeFiscalId, (int?)entreprise.Description.RegimeFiscal);
                    }
                    // A null or empty Titre is sent explicitly as DBNull.Value here, whereas the
                    // natural-person method simply leaves TitreId unset in that case.
                    if (!GuidHelper.IsNullOrEmpty(entreprise.Description.Titre))
                    {
                        command.SetParam(procTransformeV2.TitreId, entreprise.Description.Titre.Value);
                    }
                    else
                    {
                        command.SetParam(procTransformeV2.TitreId, DBNull.Value);
                    }
                    // When the type maps to a null or empty data value, the Societe type is
                    // sent instead, so the procedure always receives a company type.
                    if (!string.IsNullOrEmpty(EnumHelper.GetDataValue(entreprise.Description.TypeEntreprise)))
                    {
                        // GetDataValue is evaluated a second time here; the value tested in the
                        // condition above is the value sent.
                        command.SetParam(procTransformeV2.TypeEntreprise, EnumHelper.GetDataValue(entreprise.Description.TypeEntreprise));
                    }
                    else
                    {
                        command.SetParam(
                            procTransformeV2.TypeEntreprise,
                            EnumHelper.GetDataValue(Parametres.Tiers.TypeDenomination.Societe));
                    }
                    // The natural person's last and first names are sent with the company data.
                    command.SetParam(procTransformeV2.Nom, entreprise.Description.Nom);
                    command.SetParam(procTransformeV2.Prenom, entreprise.Description.Prenom);

                    // Paramètres correspondance
                    if (entreprise.Description.AdresseCorrespondance != null)
                    {
                        // The address id is sent only when it is a non-empty Guid, and the country
                        // only when it is not blank; the other address fields are passed even when
                        // null.
                        if (!GuidHelper.IsNullOrEmpty(entreprise.Description.AdresseCorrespondance.Id))
                        {
                            command.SetParam(procTransformeV2.CorrespondanceId, entreprise.Description.AdresseCorrespondance.Id);
                        }
                        if (!string.IsNullOrWhiteSpace(entreprise.Description.AdresseCorrespondance.Pays))
                        {
                            command.SetParam(procTransformeV2.CorrespondanceCountryId, entreprise.Description.AdresseCorrespondance.Pays);
                        }
                        command.SetParam(procTransformeV2.CorrespondanceAdresse, entreprise.Description.AdresseCorrespondance.LibelleAdresse);
                        command.SetParam(procTransformeV2.CorrespondanceComplement, entreprise.Description.AdresseCorrespondance.Complement);
                        command.SetParam(procTransformeV2.CorrespondanceCodePostal, entreprise.Description.AdresseCorrespondance.CodePostal);
                        command.SetParam(procTransformeV2.CorrespondanceCommune, entreprise.Description.AdresseCorrespondance.Commune);
                        command.SetParam(procTransformeV2.CorrespondanceCodeInseeCommune, entreprise.Description.AdresseCorrespondance.CodeInseeCommune);
                        command.SetParam(procTransformeV2.CorrespondanceDepartementId, entreprise.Description.AdresseCorrespondance.Departement);
                        command.SetParam(procTransformeV2.CorrespondanceProvince, entreprise.Description.AdresseCorrespondance.Province);
                        command.SetParam(procTransformeV2.CorrespondanceBoitePostale, entreprise.Description.AdresseCorrespondance.BoitePostale);
                        command.SetParam(procTransformeV2.CorrespondanceCodePostalBureauDistrib, entreprise.Description.AdresseCorrespondance.CodePostalBureauDistrib);
                        command.SetParam(procTransformeV2.CorrespondanceCommuneBureauDistrib, entreprise.Description.AdresseCorrespondance.CommuneBureauDistrib);
                        command.SetParam(procTransformeV2.CorrespondanceCedex, entreprise.Description.AdresseCorrespondance.Cedex);
                    }

                    // Paramètres siège social
                    if (entreprise.Description.AdresseSiegeSocial != null)
                    {
                        if (!GuidHelper.IsNullOrEmpty(entreprise.Description.AdresseSiegeSocial.Id))
                        {
                            command.SetParam(procTransformeV2.SiegeSocialId, entreprise.Description.AdresseSiegeSocial.Id);
                        }
                        if (!string.IsNullOrWhiteSpace(entreprise.Description.AdresseSiegeSocial.Pays))
                        {
                            command.SetParam(procTransformeV2.SiegeSocialCountryId, entreprise.Description.AdresseSiegeSocial.Pays);
                        }
                        command.SetParam(procTransformeV2.SiegeSocialAdresse, entreprise.Description.AdresseSiegeSocial.LibelleAdresse);
                        command.SetParam(procTransformeV2.SiegeSocialComplement, entreprise.Description.AdresseSiegeSocial.Complement);
                        command.SetParam(procTransformeV2.SiegeSocialCodePostal, entreprise.Description.AdresseSiegeSocial.CodePostal);
                        command.SetParam(procTransformeV2.SiegeSocialCommune, entreprise.Description.AdresseSiegeSocial.Commune);
                        command.SetParam(procTransformeV2.SiegeSocialCodeInseeCommune, entreprise.Description.AdresseSiegeSocial.CodeInseeCommune);
                        command.SetParam(procTransformeV2.SiegeSocialDepartementId, entreprise.Description.AdresseSiegeSocial.Departement);
                        command.SetParam(procTransformeV2.SiegeSocialProvince, entreprise.Description.AdresseSiegeSocial.Province);
                        command.SetParam(procTransformeV2.SiegeSocialBoitePostale, entreprise.Description.AdresseSiegeSocial.BoitePostale);
                        command.SetParam(procTransformeV2.SiegeSocialCodePostalBureauDistrib, entreprise.Description.AdresseSiegeSocial.CodePostalBureauDistrib);
                        command.SetParam(procTransformeV2.SiegeSocialCommuneBureauDistrib, entreprise.Description.AdresseSiegeSocial.CommuneBureauDistrib);
                        command.SetParam(procTransformeV2.SiegeSocialCedex, entreprise.Description.AdresseSiegeSocial.Cedex);
                    }

                    // Coordonnées
                    if (entreprise.Coordonnees != null)
                    {
                        command.SetParam(procTransformeV2.TelephoneFixe, entreprise.Coordonnees.TelephoneFixe);
                        command.SetParam(procTransformeV2.TelephonePortable, entreprise.Coordonnees.TelephonePortable);
                        command.SetParam(procTransformeV2.TelephoneFax, entreprise.Coordonnees.TelephoneFax);
                        command.SetParam(procTransformeV2.Email, entreprise.Coordonnees.Email);
                        command.SetParam(procTransformeV2.CoordonneesId, entreprise.Coordonnees.Id);
                    }

                    // Identifiant
                    if (entreprise.TiersExport != null)
                    {
                        command.SetParam(procTransformeV2.NumeroIdentification, entreprise.TiersExport.NrIdentification);
                        command.SetParam(procTransformeV2.AutreIdentifiant, entreprise.TiersExport.AutreIdentifiant);
                        command.SetParam(procTransformeV2.TypeIdentifiant, entreprise.TiersExport.TypeIdentifiant);
                    }

                    // Paramètres informations comptables
                    if (entreprise.Description.InformationsComptables != null)
                    {
                        // Enum-typed accounting fields are cast to int? so their numeric values
                        // are sent; nullable values stay null.
                        command.SetParam(procTransformeV2.TypeCynebexNiveauId, (int?)entreprise.Description.InformationsComptables.TypeCynebexNiveau);
                        command.SetParam(procTransformeV2.QualificationRelevesBancaires, entreprise.Description.InformationsComptables.QualificationRelevesBancairesCynebex);
                        command.SetParam(procTransformeV2.RelevesCaisse, entreprise.Description.InformationsComptables.RelevesCaisse);
                        command.SetParam(procTransformeV2.TypeDossierId, (int?)entreprise.Description.InformationsComptables.TypeDossierId);
                        command.SetParam(procTransformeV2.ComptabiliteTenueId, (int?)entreprise.Description.InformationsComptables.ComptabiliteTenueId);
                        command.SetParam(procTransformeV2.ModeTenueComptabiliteId, (int?)entreprise.Description.InformationsComptables.ModeTenueComptabiliteId);
                        command.SetParam(procTransformeV2.CodeActiviteId, entreprise.Description.InformationsComptables.CodeActiviteId);
                        command.SetParam(procTransformeV2.CategorieServiceId, entreprise.Description.InformationsComptables.CategorieServiceId);
                        command.SetParam(procTransformeV2.EstBlocageAccesDossier, entreprise.Description.InformationsComptables.EstBlocageAccesDossier);
                        command.SetParam(procTransformeV2.EstDossierDeTest, entreprise.Description.InformationsComptables.EstDossierDeTest);
                        command.SetParam(procTransformeV2.EstDossierEnRepriseBalance, entreprise.Description.InformationsComptables.EstDossierEnRepriseBalance);
                        command.SetParam(procTransformeV2.EstTenuSurTortalia, entreprise.Description.InformationsComptables.EstTenuSurTortalia);
                        command.SetParam(procTransformeV2.EstTransferablePosteServeur, entreprise.Description.InformationsComptables.EstTransferablePosteServeur);
                        command.SetParam(procTransformeV2.LibelleDossierTortalia, entreprise.Description.InformationsComptables.LibelleDossierTortalia);
                        command.SetParam(procTransformeV2.MotDePasse, entreprise.Description.InformationsComptables.MotDePasse);
                        command.SetParam(procTransformeV2.TypeComptabiliteClientId, (int?)entreprise.Description.InformationsComptables.TypeComptaClientId);
                        // This flag is true only inside this block, so the modules list below is
                        // sent together with the instruction to update it.
                        command.SetParam(procTransformeV2.MettreAJourModulesCollaboratif, true);
                        // On met à jour le paramètre ModulesCollaboratif pour empêcher son effacement
                        command.SetParam(procTransformeV2.RelevesBancairesClientAutonome, entreprise.Description.InformationsComptables.RelevesBancairesClientAutonome);
                        // The modules list is written through the EntrepriseDalSql helper, which
                        // receives the parameter's name rather than the descriptor used everywhere
                        // else.
                        EntrepriseDalSql.SetParamTypeTableModuleAcces(command, procTransformeV2.ModulesCollaboratif.ParameterName, entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif);
                    }

                    // Paramètres informations fiscales
                    if (entreprise.Description.InformationsFiscales != null)
                    {
                        command.SetParam(procTransformeV2.RegimeFiscalTVACode, entreprise.Description.InformationsFiscales.RegimeFiscalTVACode);
                        command.SetParam(procTransformeV2.OptionRegimeFiscalId, (int?)entreprise.Description.InformationsFiscales.OptionRegimeFiscalId);
                        command.SetParam(procTransformeV2.EstEntrepriseRelevantDGE, entreprise.Description.InformationsFiscales.EstEntrepriseRelevantDGE);
                        command.SetParam(procTransformeV2.CodeCDI, entreprise.Description.InformationsFiscales.CodeCDI);
                        command.SetParam(procTransformeV2.CodeServiceImpots, entreprise.Description.InformationsFiscales.CodeServiceImpots);
                        command.SetParam(procTransformeV2.DatePassageReel, entreprise.Description.InformationsFiscales.DatePassageReel);
                        command.SetParam(procTransformeV2.EstSoumisIS, entreprise.Description.InformationsFiscales.EstSoumisIS);
                        command.SetParam(procTransformeV2.Cle, entreprise.Description.InformationsFiscales.Cle);
                        command.SetParam(procTransformeV2.NumeroDeDossier, entreprise.Description.InformationsFiscales.NumeroDeDossier);
                        command.SetParam(procTransformeV2.SIE, entreprise.Description.InformationsFiscales.SIE);
                        // The flag itself is sent even when null; only the group details below
                        // depend on it.
                        command.SetParam(procTransformeV2.EstIntegrationFiscaleActive, entreprise.Description.InformationsFiscales.EstIntegrationFiscaleActive);

                        // The group dates and perimeter are sent only when the flag has a value,
                        // that value is true and IntegrationFiscale exists. For example, a flag of
                        // false sends EstIntegrationFiscaleActive as false and leaves
                        // DateEntreeGroupe, DateSortieGroupe and PerimetreIntegrationFiscaleId
                        // unset; a flag of true with a null IntegrationFiscale does the same.
                        if (entreprise.Description.InformationsFiscales.EstIntegrationFiscaleActive.HasValue)
                        {
                            if (entreprise.Description.InformationsFiscales.EstIntegrationFiscaleActive.Value &&
                                entreprise.Description.InformationsFiscales.IntegrationFiscale != null)
                            {
                                command.SetParam(procTransformeV2.DateEntreeGroupe, entreprise.Description.InformationsFiscales.IntegrationFiscale.DateEntree);
                                command.SetParam(procTransformeV2.DateSortieGroupe, entreprise.Description.InformationsFiscales.IntegrationFiscale.DateSortie);
                                // The perimeter enum is cast to int? so its numeric value is sent.
                                command.SetParam(procTransformeV2.PerimetreIntegrationFiscaleId, (int?)entreprise.Description.InformationsFiscales.IntegrationFiscale.PerimetreIntegrationFiscale);
                            }
                        }
                    }

                    // Paramètres informations sociales
                    if (entreprise.Description.InformationsSociales != null)
                    {
                        command.SetParam(procTransformeV2.EstTenuSurIsapaye, entreprise.Description.InformationsSociales.EstTenuSurIsapaye);
                    }

                    // Paramètres informations TVA
                    if (entreprise.Description.InformationsTva != null)
                    {
                        command.SetParam(procTransformeV2.RegimeDeclarationTVAId, (int?)entreprise.Description.InformationsTva.RegimeDeclarationTVAId);
                        command.SetParam(procTransformeV2.OptionAssujetissementId, (int?)entreprise.Description.InformationsTva.OptionAssujetissementId);
                        command.SetParam(procTransformeV2.TypeDeclarationTVAId, (int?)entreprise.Description.InformationsTva.TypeDeclarationTVAId);
                        command.SetParam(procTransformeV2.OptionRegimeDeclarationTVA, (int?)entreprise.Description.InformationsTva.OptionRegimeDeclarationTVA);
                        command.SetParam(procTransformeV2.RealisationDeclarationTVAId, (int?)entreprise.Description.InformationsTva.RealisationDeclarationTVAId);
                        command.SetParam(procTransformeV2.OptionExigibiliteId, (int?)entreprise.Description.InformationsTva.OptionExigibiliteId);
                        command.SetParam(procTransformeV2.PeriodiciteTVAId, (int?)entreprise.Description.InformationsTva.PeriodiciteTVAId);
                        command.SetParam(procTransformeV2.ExigibiliteTVAId, (int?)entreprise.Description.InformationsTva.ExigibiliteTVAId);
                        // A missing subjection value is replaced by NonAssujetti, so whenever the
                        // VAT block exists this parameter is always set; for example a null
                        // InformationAssujetissementId sends NonAssujetti rather than null.
                        if (entreprise.Description.InformationsTva.InformationAssujetissementId.HasValue)
                        {
                            command.SetParam(procTransformeV2.InformationAssujetissementId, (int?)entreprise.Description.InformationsTva.InformationAssujetissementId);
                        }
                        else
                        {
                            // The enum is boxed as object here, unlike the int? cast used in the
                            // other branch.
                            command.SetParam(procTransformeV2.InformationAssujetissementId, (object)Parametres.Tiers.InformationAssujetissement.NonAssujetti);
                        }
                        command.SetParam(procTransformeV2.OptionPeriodiciteId, (int?)entreprise.Description.InformationsTva.OptionPeriodiciteId);
                        command.SetParam(procTransformeV2.AssujetissementDateDebut, entreprise.Description.InformationsTva.AssujetissementDateDebut);
                        command.SetParam(procTransformeV2.AssujetissementDateFin, entreprise.Description.InformationsTva.AssujetissementDateFin);
                        command.SetParam(procTransformeV2.RegimeDeclarationTVADateDebut, entreprise.Description.InformationsTva.RegimeDeclarationTVADateDebut);
                        command.SetParam(procTransformeV2.RegimeDeclarationTVADateFin, entreprise.Description.InformationsTva.RegimeDeclarationTVADateFin);
                        command.SetParam(procTransformeV2.ExigibiliteDateDebut, entreprise.Description.InformationsTva.ExigibiliteDateDebut);
                        command.SetParam(procTransformeV2.ExigibiliteDateFin, entreprise.Description.InformationsTva.ExigibiliteDateFin);
                        command.SetParam(procTransformeV2.PeriodiciteDateDebut, entreprise.Description.InformationsTva.PeriodiciteDateDebut);
                        command.SetParam(procTransformeV2.PeriodiciteDateFin, entreprise.Description.InformationsTva.PeriodiciteDateFin);
                        command.SetParam(procTransformeV2.JourLimiteDepot, entreprise.Description.InformationsTva.JourLimiteDepot);
                        command.SetParam(procTransformeV2.EstApplicationProrataDeductionTVA, entreprise.Description.InformationsTva.EstApplicationProrataDeductionTVA);
                    }

                    // Paramètres informations juridiques
                    if (entreprise.Description.InformationsJuridiques != null)
                    {
                        command.SetParam(procTransformeV2.DureeVie, entreprise.Description.InformationsJuridiques.DureeVie);
                        command.SetParam(procTransformeV2.DateDebutActivite, entreprise.Description.InformationsJuridiques.DateDebutActivite);
                        command.SetParam(procTransformeV2.DateFinActivite, entreprise.Description.InformationsJuridiques.DateFinActivite);
                        command.SetParam(procTransformeV2.DateOuvertureProcedure, entreprise.Description.InformationsJuridiques.DateOuvertureProcedure);
                        command.SetParam(procTransformeV2.EstPartsSocialesDemembrees, entreprise.Description.InformationsJuridiques.EstPartsSocialesDemembrees);
                        command.SetParam(procTransformeV2.NatureProcedureId, (int?)entreprise.Description.InformationsJuridiques.NatureProcedure);
                        command.SetParam(procTransformeV2.DateCession, entreprise.Description.InformationsJuridiques.DateCession);
                    }

                    // No value is read from this call; the next step decides by output.IsSuccess,
                    // the result the session was created with.
                    command.ExecuteNonQuery();
                }

                // The principal establishment is saved only when the transformation itself
                // succeeded; otherwise output keeps the failure and the commit below is skipped.
                if (output.IsSuccess)
                {
                    // The new establishment is linked to the company through EntrepriseTiersId,
                    // gets fresh Guids for itself and for its empty contact details, and is marked
                    // both principal and head office.
                    EtablissementService serviceEtablissement = new EtablissementService();
                    Etablissement etablissementPrincipal = new Etablissement();
                    etablissementPrincipal.EntrepriseTiersId = entreprise.Id;
                    etablissementPrincipal.Id = Guid.NewGuid();
                    etablissementPrincipal.Principal = true;
                    etablissementPrincipal.EstSiegeSocial = true;
                    etablissementPrincipal.Coordonnees = new Coordonnees();
                    etablissementPrincipal.Coordonnees.Id = Guid.NewGuid();
                    // Merging the establishment result into output means a failed save turns
                    // IsSuccess false, which then keeps the session from being completed.
                    output.Merge(serviceEtablissement.EnregistreEtablissement(connexion, etablissementPrincipal, indEtablissementPrincipalExistant));
                }

                // Après avoir exécuté l'enregistrement tiers et l'enregistrement de l'établissement principal on commit
                if (output.IsSuccess)
                {
                    s.Complete();
                }
            }

            // The caller receives the combined result of the procedure and, where it ran, the
            // establishment save.
            return output;
        }

        /// <summary>
        /// Transforme le type de tiers d'une entreprise en personne physique
        /// </summary>
        /// <param name="connexion">Objet ConnectBase contenant la chaîne de connexion à l'application</param>
        /// <param name="personnePhysique">Personne physique</param>
        /// <returns>Résultat de l'opération</returns>
        public static BusinessResult TransformeEntrepriseEnPersonnePhysique(ConnectBase connexion, PersonnePhysique personnePhysique)
        {
            // Same shape as the company direction, minus the establishment step: output goes to
            // the session, the procedure is filled and run, and output.IsSuccess alone decides
            // whether the session is completed.
            BusinessResult output = new BusinessResult();

            using (CFGIPDataAccessSession s = new CFGIPDataAccessSession(connexion, output))
            {
                // The descriptor supplies the SQL name and the parameter objects of the
                // entreprise-to-natural-person procedure.
                var procTransformeV2 = DbDescription.CFGIP.ProcStoTransformeEntrepriseEnPersonnePhysiqueV2;
                using (DataAccessCommand command = s.CreateStoredProcCommand(procTransformeV2.SqlName))
                {
                    // Paramètres tiers
                    command.SetParam(procTransformeV2.DomaineId, ServiceContext.Current.DomainId);
                    // The same tiers id is kept; only its type changes, with the person's data as
                    // the new description.
                    command.SetParam(procTransformeV2.TiersId, personnePhysique.Id);

                    // Paramètres personne physique
                    command.SetParam(procTransformeV2.Nir, personnePhysique.Nir);
                    command.SetParam(procTransformeV2.CleControleNir, personnePhysique.CleControleNir);
                    command.SetParam(procTransformeV2.Prenom, personnePhysique.Prenom);
                    command.SetParam(procTransformeV2.NomNaissance, personnePhysique.NomNaissance);
                    command.SetParam(procTransformeV2.DateNaissance, personnePhysique.DateNaissance);
                    command.SetParam(procTransformeV2.CommuneNaissance, personnePhysique.CommuneNaissance);
                    command.SetParam(procTransformeV2.CodeInseeCommuneNaissance, personnePhysique.CodeInseeCommuneNaissance);
                    command.SetParam(procTransformeV2.DepartementNaissance, personnePhysique.DepartementNaissance);
                    command.SetParam(procTransformeV2.DepartementNaissanceId, personnePhysique.DepartementNaissanceId);
                    // Unlike the company direction, DerniereDescriptionADate is sent here even
                    // when the description date is default(DateTime).
                    command.SetParam(procTransformeV2.DerniereDescriptionADate, personnePhysique.Description.DateDescription);
                    command.SetParam(procTransformeV2.DateDebutActivite, personnePhysique.DateDebutActivite);
                    command.SetParam(procTransformeV2.DateDeces, personnePhysique.DateDeces);
                    // The tiers id is reused as the id of the latest natural-person description
                    // and is sent only when it is a non-empty Guid.
                    if (!GuidHelper.IsNullOrEmpty(personnePhysique.Id))
                    {
                        command.SetParam(procTransformeV2.DerniereDescriptionPersonnePhysiqueId, personnePhysique.Id);
                    }
                    // The birth country is sent only when the object exists and its Id is not
                    // blank; otherwise PaysNaissanceId is left unset.
                    if (personnePhysique.PaysNaissance != null && !string.IsNullOrWhiteSpace(personnePhysique.PaysNaissance.Id))
                    {
                        command.SetParam(procTransformeV2.PaysNaissanceId, personnePhysique.PaysNaissance.Id);
                    }
                    // The sex enum is cast to int? so its numeric value is sent.
                    command.SetParam(procTransformeV2.Sexe, (int?)personnePhysique.Sexe);
                    command.SetParam(procTransformeV2.ADate, personnePhysique.Description.DateDescription);
                    // The nationality defaults to null so PaysNationaliteId is always set, to null
                    // when no country object is given.
                    string nationalite = null;
                    if (personnePhysique.Description.PaysNationalite != null)
                    {
                        nationalite = personnePhysique.Description.PaysNationalite.Id;
                    }
                    command.SetParam(procTransformeV2.PaysNationaliteId, nationalite);
                    // An empty or null Titre leaves TitreId unset here; no DBNull is sent, unlike
                    // the company direction.
                    if (!GuidHelper.IsNullOrEmpty(personnePhysique.Description.Titre))
                    {
                        command.SetParam(procTransformeV2.TitreId, personnePhysique.Description.Titre);
                    }
                    command.SetParam(procTransformeV2.NomUsage, personnePhysique.Description.NomUsage);
                    // Family status, matrimonial regime and spouse status are enums sent as their
                    // int? values.
                    command.SetParam(procTransformeV2.SituationFamiliale, (int?)personnePhysique.Description.SituationFamiliale);
                    command.SetParam(procTransformeV2.RegimeMatrimonialId, (int?)personnePhysique.Description.RegimeMatrimonial);
                    command.SetParam(procTransformeV2.StatutConjointId, (int?)personnePhysique.Description.StatutConjoint);

                    // Paramètres correspondance
                    if (personnePhysique.Description.Adresse != null)
                    {
                        command.SetParam(procTransformeV2.CorrespondanceId, personnePhysique.Description.Adresse.Id);
                        command.SetParam(procTransformeV2.CorrespondanceAdresse, personnePhysique.Description.Adresse.LibelleAdresse);
                        command.SetParam(procTransformeV2.CorrespondanceCountryId, personnePhysique.Description.Adresse.Pays);
                        command.SetParam(procTransformeV2.CorrespondanceComplement, personnePhysique.Description.Adresse.Complement);
                        command.SetParam(procTransformeV2.CorrespondanceCodePostal, personnePhysique.Description.Adresse.CodePostal);
                        command.SetParam(procTransformeV2.CorrespondanceCommune, personnePhysique.Description.Adresse.Commune);
                        command.SetParam(procTransformeV2.CorrespondanceCodeInseeCommune, personnePhysique.Description.Adresse.CodeInseeCommune);
                        command.SetParam(procTransformeV2.CorrespondanceDepartementId, personnePhysique.Description.Adresse.Departement);
                        command.SetParam(procTransformeV2.CorrespondanceProvince, personnePhysique.Description.Adresse.Province);
                        command.SetParam(procTransformeV2.CorrespondanceBoitePostale, personnePhysique.Description.Adresse.BoitePostale);
                        command.SetParam(procTransformeV2.CorrespondanceCodePostalBureauDistrib, personnePhysique.Description.Adresse.CodePostalBureauDistrib);
                        command.SetParam(procTransformeV2.CorrespondanceCommuneBureauDistrib, personnePhysique.Description.Adresse.CommuneBureauDistrib);
                        command.SetParam(procTransformeV2.CorrespondanceCedex, personnePhysique.Description.Adresse.Cedex);
                    }

                    // Coordonnées
                    if (personnePhysique.Coordonnees != null)
                    {
                        command.SetParam(procTransformeV2.TelephoneFixe, personnePhysique.Coordonnees.TelephoneFixe);
                        command.SetParam(procTransformeV2.TelephonePortable, personnePhysique.Coordonnees.TelephonePortable);
                        command.SetParam(procTransformeV2.TelephoneFax, personnePhysique.Coordonnees.TelephoneFax);
                        command.SetParam(procTransformeV2.Email, personnePhysique.Coordonnees.Email);
                        command.SetParam(procTransformeV2.CoordonneesId, personnePhysique.Coordonnees.Id);
                    }

                    // Identifiant
                    if (personnePhysique.TiersExport != null)
                    {
                        command.SetParam(procTransformeV2.NumeroIdentification, personnePhysique.TiersExport.NrIdentification);
                        command.SetParam(procTransformeV2.AutreIdentifiant, personnePhysique.TiersExport.AutreIdentifiant);
                        command.SetParam(procTransformeV2.TypeIdentifiant, personnePhysique.TiersExport.TypeIdentifiant);
                    }

                    // Success is judged afterward by output.IsSuccess, not by a return value of
                    // this call.
                    command.ExecuteNonQuery();
                }

                // There is no follow-up step in this direction, so completion depends only on the
                // procedure's outcome.
                if (output.IsSuccess)
                {
                    s.Complete();
                }
            }

            // The caller receives the result shared with the session during the call.
            return output;
        }
        #endregion
    }
}
