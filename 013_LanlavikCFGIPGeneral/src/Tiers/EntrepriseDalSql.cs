/*
 * Reads and writes company records in the CFGIP database, and every query and procedure call is
 * scoped to the domain in ServiceContext.Current.DomainId. Saving runs through
 * EnregistreEntreprises: for each company it saves the tiers, counts existing rows to choose
 * between the insert and the update stored procedure, and fills that procedure from the company,
 * its description and its optional accounting, tax, social, VAT and legal blocks. Reading builds
 * one SELECT over the tiers view with inner and outer joins, maps each row through
 * RemplirEntreprise, then adds collaborative module access and bank accounts; the SIREN search
 * finds ids first and then reuses the list reader. Each method opens a CFGIPDataAccessSession, on
 * the caller's connection when one is passed, records errors in a BusinessResult and calls
 * Complete only while that result is successful.
 */
namespace Lanlavik.CFGIP.General.Tiers {
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.Common.DbDescription;
    using DbDescription = Lanlavik.CFGIP.Common.DbDescription;
    using Lanlavik.CFGIP.Common.Rules;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.CFGIP.General.Rules.Tiers;
    using Lanlavik.Data;
    using Lanlavik.Data.SqlClient;
    using Lanlavik.Progiciel.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.ServiceModel;
    using JoinType = Lanlavik.Data.SqlClient.JoinType;

    /// <summary>
    /// Holds no fields apart from constants. Every method takes the domain from
    /// ServiceContext.Current.DomainId, so each call must run where a service context with a domain
    /// is set. Methods that accept a ConnectBase open their session on it, which lets the saving
    /// path and LireEntreprise share one connection; methods without it open a session of their
    /// own.
    /// </summary>
    public static class EntrepriseDalSql {
        private const string ListeCodeSiren = "@ListeCodeSiren";

        /// <summary>
        /// Saves each company in list order within one session and hands session.Connection to
        /// every step, so the tiers save, the existence count and the insert or update all run on
        /// the same connection. The shared resultat is the only error channel: each helper writes
        /// its failures into it, and the loop stops at the first one. An empty list runs no step,
        /// still completes the session and returns a successful result.
        /// </summary>
        internal static BusinessResult EnregistreEntreprises(IList<Entreprise> entreprises, ConnectBase connexion) {
            BusinessResult resultat = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat)) {
                foreach (Entreprise entreprise in entreprises) {
                    // Checked at the top of each pass, so a failure recorded while saving one
                    // company stops all later companies instead of letting them run against a
                    // failed result.
                    if (!resultat.IsSuccess)
                        break;

                    // Enregistre le Tiers.
                    TiersDalSql.EnregistreTiers(entreprise, session.Connection, resultat);

                    // Construction et execution de la requete.
                    if (resultat.IsSuccess) {
                        // On verifie que l'entreprise passée en paramètre ne soit pas déjà présente dans la base. Si c'est le cas, on fait une modification sinon un ajout.
                        if (EntrepriseExiste(entreprise.Id, session.Connection, resultat)) {
                            // EntrepriseExiste can record a failure in resultat whatever boolean
                            // it returns, so the result is checked again before running the
                            // update. Without this check, a failed existence test would still lead
                            // to a write.
                            if (!resultat.IsSuccess)
                                break;
                            // ModifieEntreprise first reads the stored company on the same
                            // connection to work out whether its non-dated fields changed, then
                            // calls the update procedure.
                            ModifieEntreprise(entreprise, session.Connection, resultat);
                        }
                        else {
                            // This is the same guard as in the update branch. EntrepriseExiste
                            // answers false for a missing count as well as for a count of zero, so
                            // this branch is also reached after a failed count and must not insert
                            // in that case.
                            if (!resultat.IsSuccess)
                                break;
                            // AjouteEntreprise calls the insert procedure. When the description
                            // date is set, that procedure also receives it as
                            // DerniereDescriptionADate.
                            AjouteEntreprise(entreprise, session.Connection, resultat);
                        }
                    }
                }

                // A break above leaves resultat failed, so Complete is skipped for the whole
                // batch. This mirrors the per-helper sessions, which also complete only on
                // success.
                if (resultat.IsSuccess) {
                    session.Complete();
                }
            }

            // Callers get the merged outcome of every step. When the loop stopped early, the
            // companies after the failing one were not attempted.
            return resultat;
        }

        /// <summary>
        /// Charges list entreprise corresponding to the code indicated.
        /// </summary>
        /// <param name="listeCodeSiren">The liste code SIREN.</param>
        /// <returns>Return list company corresponding to code indicated.</returns>
        public static BusinessResult<List<Entreprise>> LireEntreprisesDepuisSiren(List<string> listeCodeSiren) {
            // Works in two passes, each in its own session without a caller connection.
            // LireEntreprisesIdDepuisSiren turns the codes into tiers ids, then
            // LireListeEntreprise loads the full companies for those ids. A company is therefore
            // found only when its Siren matches and its inner joins in the list reader also find
            // rows.
            var resultat = new BusinessResult<List<Entreprise>>();

            // On recupere les id des entreprise avec le code Siren indiqué.
            var resultatListeCodeSiren = LireEntreprisesIdDepuisSiren(listeCodeSiren);
            // Merging copies any failure of the id lookup into the result returned to the caller,
            // since the list reader is skipped in that case.
            resultat.Merge(resultatListeCodeSiren);

            // On charge la liste des entrepises corresponduntes aux id trouvés précédemment.
            if (resultatListeCodeSiren.IsSuccess && !resultatListeCodeSiren.Value.IsNullOrEmpty())
                resultat = LireListeEntreprise(resultatListeCodeSiren.Value);

            // When the lookup failed or found no id, this is the merged result with no list
            // loaded. When ids were found, the variable was replaced by the list reader's own
            // result; nothing is lost by that, because the lookup had succeeded. Example: for
            // codes "A" and "B" where only "A" matches, the lookup gives one id and the returned
            // list holds the companies read for that id.
            return resultat;
        }

        /// <summary>
        /// Returns the tiers ids of every company in the current domain whose Siren equals one of
        /// the given codes. The codes travel as one table-valued parameter, so the number of codes
        /// does not change the SQL text. A null or empty list produces an empty table; the IN test
        /// then matches nothing and the result holds an empty list.
        /// </summary>
        private static BusinessResult<List<Guid>> LireEntreprisesIdDepuisSiren(List<string> listeCodeSiren) {
            var resultat = new BusinessResult<List<Guid>>();

            // Recupève la liste des informations de l'entreprise pour le code indiqué.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat)) {
                // Construction de la requete.
                List<DataAccessFieldDescription> champsSelect = new List<DataAccessFieldDescription>()
                {
                    CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueEntrepriseV2.TiersId,
                };
                // Only TiersId is selected. The ids are all the next step needs, because
                // LireListeEntreprise rebuilds each company from its own joined query.
                string select = SelectQueryHelper.CreateSelectQuery(CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueEntrepriseV2, champsSelect.ToArray());

                // The helper builds the WHERE clause with the domain condition. The appended text
                // adds the SIREN filter as a subquery over the table parameter's Value column,
                // giving roughly "WHERE domain condition AND Siren in (SELECT Value FROM
                // @ListeCodeSiren)". Only the column name is formatted into the text; the codes
                // themselves stay in the parameter.
                string where = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId);
                where += string.Format(CultureInfo.InvariantCulture, " AND {0} in (SELECT Value FROM {1})", CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueEntrepriseV2.Siren.SqlName, ListeCodeSiren);

                // Construction et execution de la requete.
                using (var commande = session.CreateSqlCommand(select + where)) {
                    // The parameter name comes from the same field description used for the WHERE
                    // condition above, so the placeholder and the value stay matched.
                    commande.SetParam(CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueEntrepriseV2.DomaineId.ParameterName, ServiceContext.Current.DomainId);

                    // Création des paramètres.
                    DataAccessTableParameterString listSiren = new DataAccessTableParameterString(ListeCodeSiren);
                    // A null list is tolerated. The table parameter is still created and added
                    // below, just with no rows, so the query text always finds @ListeCodeSiren.
                    if (listeCodeSiren is not null) {
                        foreach (string codeSiren in listeCodeSiren) {
                            // Each code becomes one row. A code given twice yields two rows, but
                            // the IN test still returns each matching company once.
                            listSiren.AddLine(codeSiren);
                        }
                    }
                    // Added unconditionally, after the rows are filled, because the SQL text
                    // refers to this table whether or not it has rows.
                    commande.SetParam(listSiren);

                    // Execute de la commande.
                    using (DataAccessReaderResult reader = commande.ExecuteReader()) {
                        // Initialised before reading so that a query with no match yields an empty
                        // list rather than no list. LireEntreprisesDepuisSiren relies on
                        // IsNullOrEmpty to skip its second pass in that case.
                        resultat.Value = new List<Guid>();
                        while (reader.Read()) {
                            // Reads the tiers id from the view's TiersId column, the only column
                            // selected.
                            resultat.Value.Add(reader.GetValue<Guid>(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId));
                        }
                    }
                }

                // Completes the session only on success, the same rule every method here follows.
                if (resultat.IsSuccess) {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Inserts one company through the ProcStoEntrepriseAjouteV2 stored procedure and does
        /// nothing when businessResult already holds a failure. Most values are sent as they are,
        /// nulls included. The guarded values below are left off the command when empty, and each
        /// nested info block is sent only when its object exists. It changes the caller's company
        /// before sending, since AlimenterInfosAdresseCorrespondance may replace its correspondence
        /// address.
        /// </summary>
        private static void AjouteEntreprise(Entreprise entreprise, ConnectBase connexion, BusinessResult businessResult) {
            if (businessResult.IsSuccess) {
                // On insere l'entreprise dans la table.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult)) {
                    // Construction de la requete.
                    CFGIPProcStoEntrepriseAjouteV2 entrepriseProc = DbDescription.DbDescription.CFGIP.ProcStoEntrepriseAjouteV2;
                    // The command is created from the procedure descriptor's SqlName, and every
                    // later SetParam takes a field of the same descriptor, so the parameter names
                    // follow that descriptor.
                    using (var commande = session.CreateStoredProcCommand(entrepriseProc.SqlName)) {
                        // The company shares its id with the tiers row saved just before by
                        // TiersDalSql.EnregistreTiers. The same id is reused below as the
                        // description's company id.
                        commande.SetParam(entrepriseProc.TiersId, entreprise.Id);

                        // ADate carries the description date, which also keys the description row
                        // that the read queries join on.
                        commande.SetParam(entrepriseProc.ADate, entreprise.Description.DateDescription);

                        // Every write, like every read, is scoped to the current domain.
                        commande.SetParam(entrepriseProc.DomaineId, ServiceContext.Current.DomainId);
                        commande.SetParam(entrepriseProc.CreationDate, entreprise.CreationDate);
                        commande.SetParam(entrepriseProc.CessationDate, entreprise.CessationDate);
                        commande.SetParam(entrepriseProc.DateInscriptionRcs, entreprise.DateInscriptionRCS);
                        commande.SetParam(entrepriseProc.LieuInscriptionRCS, entreprise.LieuInscriptionRCS);
                        commande.SetParam(entrepriseProc.DateInscriptionRm, entreprise.DateInscriptionRM);
                        commande.SetParam(entrepriseProc.LieuInscriptionRM, entreprise.LieuInscriptionRM);
                        commande.SetParam(entrepriseProc.NrFiscal, entreprise.NrFiscal);
                        commande.SetParam(entrepriseProc.NrRcs, entreprise.NrRCS);
                        commande.SetParam(entrepriseProc.NrRm, entreprise.NrRM);
                        commande.SetParam(entrepriseProc.NrNationalEmetteur, entreprise.NrNationalEmetteur);
                        commande.SetParam(entrepriseProc.NrTvaIntracommunautaire, entreprise.NrTvaIntracommunautaire);
                        // Siren is stored as given. It is the column LireEntreprisesIdDepuisSiren
                        // filters on and one of the fields CompareDescriptionEntrepriseNonDatee
                        // checks.
                        commande.SetParam(entrepriseProc.Siren, entreprise.Siren);
                        commande.SetParam(entrepriseProc.Ics, entreprise.Ics);
                        // Links the company to its signing associate. The three signatory methods
                        // at the end of this class later change that link through their own
                        // procedures.
                        commande.SetParam(entrepriseProc.AssocieSignataireId, entreprise.AssocieSignataireId);
                        commande.SetParam(entrepriseProc.MotifCreation, entreprise.MotifCreation);
                        commande.SetParam(entrepriseProc.DateLiquidation, entreprise.DateLiquidation);

                        // The legal mentions list is flattened by ListToString and sent only when
                        // the result is non-empty. RemplirEntreprise turns the stored text back
                        // into a list with StringToList. When the flattened text is null or empty,
                        // Contenu is left off.
                        if (!string.IsNullOrEmpty(entreprise.Description.MentionsLegales.ListToString())) {
                            commande.SetParam(entrepriseProc.Contenu, entreprise.Description.MentionsLegales.ListToString());
                        }

                        // DerniereDescriptionEntrepriseId is the company's own id. Together with
                        // DerniereDescriptionADate, it is the key AjouteJointureLireEntreprise
                        // uses to join the company to its description, so both must match the
                        // description written here. When the id is empty, the parameter is left
                        // off.
                        if (!entreprise.Id.IsNullOrEmpty()) {
                            commande.SetParam(entrepriseProc.DerniereDescriptionEntrepriseId, entreprise.Id);
                        }

                        // default(DateTime), the year-one minimum value, means no description date
                        // was given, and in that case DerniereDescriptionADate is not sent. ADate
                        // above is sent regardless.
                        if (entreprise.Description.DateDescription != default) {
                            commande.SetParam(entrepriseProc.DerniereDescriptionADate, entreprise.Description.DateDescription);
                        }

                        // Blank or whitespace-only categories are treated as absent and not sent,
                        // so an empty string never reaches the procedure as a code.
                        if (!string.IsNullOrWhiteSpace(entreprise.Description.CategorieJuridique))
                            commande.SetParam(entrepriseProc.CategorieJuridiqueCodeInsee, entreprise.Description.CategorieJuridique);

                        if (!string.IsNullOrWhiteSpace(entreprise.Description.CategorieRevenu))
                            commande.SetParam(entrepriseProc.CategorieRevenuId, entreprise.Description.CategorieRevenu);

                        // CodeApe2 is stored in the CodeNafId column; RemplirEntreprise reads
                        // CodeNafId back into CodeApe2.
                        commande.SetParam(entrepriseProc.CodeNafId, entreprise.Description.CodeApe2);

                        commande.SetParam(entrepriseProc.CodeCpfId, entreprise.Description.CodeCPF);
                        commande.SetParam(entrepriseProc.Denomination, entreprise.Description.Denomination);
                        commande.SetParam(entrepriseProc.LibelleActivite, entreprise.Description.LibelleActivite);
                        commande.SetParam(entrepriseProc.MontantCapital, entreprise.Description.MontantCapital);
                        commande.SetParam(entrepriseProc.NbPartsSociales, entreprise.Description.NbPartsSociales);
                        commande.SetParam(entrepriseProc.NomCommercial, entreprise.Description.NomCommercial);
                        commande.SetParam(entrepriseProc.Nom, entreprise.Description.Nom);
                        commande.SetParam(entrepriseProc.Prenom, entreprise.Description.Prenom);
                        // CodeNAFU goes to CodeNAFUId as given, null included.
                        commande.SetParam(entrepriseProc.CodeNAFUId, entreprise.Description.CodeNAFU);

                        // When no company type resolves to a data value, Particulier is sent as the
                        // default type.
                        if (!string.IsNullOrEmpty(entreprise.Description.TypeEntreprise.GetDataValue()))
                            commande.SetParam(entrepriseProc.TypeEntreprise, entreprise.Description.TypeEntreprise.GetDataValue());
                        else
                            commande.SetParam(entrepriseProc.TypeEntreprise, TypeDenomination.Particulier.GetDataValue());

                        // The tax regime is sent only when it has a value and
                        // EntrepriseRules.ValidationRegimeFiscal accepts it. A value the rule
                        // rejects is dropped without any error in businessResult.
                        if (entreprise.Description.RegimeFiscal.HasValue && EntrepriseRules.ValidationRegimeFiscal(entreprise.Description.RegimeFiscal.Value))
                            commande.SetParam(entrepriseProc.RegimeFiscalId, entreprise.Description.RegimeFiscal);

                        // Titre is a nullable id. A null or empty id leaves TitreId off instead of
                        // sending an empty Guid.
                        if (!entreprise.Description.Titre.IsNullOrEmpty())
                            commande.SetParam(entrepriseProc.TitreId, entreprise.Description.Titre);

                        // The associated correspondence address id is sent as given, null
                        // included.
                        commande.SetParam(entrepriseProc.AssocieAdresseCorrespondanceId, entreprise.Description.IdAssocieAdresseCorrespondance);

                        // Must run before the correspondence parameters are set further down. For
                        // IdemAdrSiegeSocial it replaces AdresseCorrespondance with a copy of the
                        // head-office address, and the block below then sends that copy. The
                        // change stays on the caller's object after the call.
                        AlimenterInfosAdresseCorrespondance(entreprise);

                        // Null when no correspondence type is chosen; otherwise the enum's data
                        // value, the same text RemplirEntreprise parses back with
                        // EnumHelper.GetValueOfEnum.
                        string typeAdresseCorrespondanceDataValue = null;
                        if (entreprise.Description.TypeAdresseCorrespondance.HasValue) {
                            typeAdresseCorrespondanceDataValue = entreprise.Description.TypeAdresseCorrespondance.GetDataValue();
                        }
                        commande.SetParam(entrepriseProc.TypeAdresseCorrespondanceId, typeAdresseCorrespondanceDataValue);

                        // The insert sends the head-office address as a whole or not at all: it
                        // needs the object, a non-empty id and a non-blank country. An address
                        // with a street but no country is dropped entirely. ModifieEntreprise
                        // applies a looser rule to the same fields.
                        if (entreprise.Description.AdresseSiegeSocial is not null && !entreprise.Description.AdresseSiegeSocial.Id.IsNullOrEmpty() && !string.IsNullOrWhiteSpace(entreprise.Description.AdresseSiegeSocial.Pays)) {
                            commande.SetParam(entrepriseProc.SiegeSocialId, entreprise.Description.AdresseSiegeSocial.Id);
                            commande.SetParam(entrepriseProc.SiegeSocialCountryId, entreprise.Description.AdresseSiegeSocial.Pays);
                            commande.SetParam(entrepriseProc.SiegeSocialAdresse, entreprise.Description.AdresseSiegeSocial.LibelleAdresse);
                            commande.SetParam(entrepriseProc.SiegeSocialComplement, entreprise.Description.AdresseSiegeSocial.Complement);
                            commande.SetParam(entrepriseProc.SiegeSocialCodePostal, entreprise.Description.AdresseSiegeSocial.CodePostal);
                            commande.SetParam(entrepriseProc.SiegeSocialCommune, entreprise.Description.AdresseSiegeSocial.Commune);
                            commande.SetParam(entrepriseProc.SiegeSocialCodeInseeCommune, entreprise.Description.AdresseSiegeSocial.CodeInseeCommune);
                            commande.SetParam(entrepriseProc.SiegeSocialDepartementId, entreprise.Description.AdresseSiegeSocial.Departement);
                            commande.SetParam(entrepriseProc.SiegeSocialProvince, entreprise.Description.AdresseSiegeSocial.Province);
                            commande.SetParam(entrepriseProc.SiegeSocialBoitePostale, entreprise.Description.AdresseSiegeSocial.BoitePostale);
                            commande.SetParam(entrepriseProc.SiegeSocialCodePostalBureauDistrib, entreprise.Description.AdresseSiegeSocial.CodePostalBureauDistrib);
                            commande.SetParam(entrepriseProc.SiegeSocialCommuneBureauDistrib, entreprise.Description.AdresseSiegeSocial.CommuneBureauDistrib);
                            commande.SetParam(entrepriseProc.SiegeSocialCedex, entreprise.Description.AdresseSiegeSocial.Cedex);
                        }

                        // The same all-or-nothing rule applies to the correspondence address. A
                        // copy made by AlimenterInfosAdresseCorrespondance always has a non-empty
                        // id, existing or new, and the head-office country, so it passes whenever
                        // the head-office address has a country.
                        if (entreprise.Description.AdresseCorrespondance is not null && !entreprise.Description.AdresseCorrespondance.Id.IsNullOrEmpty() && !string.IsNullOrWhiteSpace(entreprise.Description.AdresseCorrespondance.Pays)) {
                            commande.SetParam(entrepriseProc.CorrespondanceId, entreprise.Description.AdresseCorrespondance.Id);
                            commande.SetParam(entrepriseProc.CorrespondanceCountryId, entreprise.Description.AdresseCorrespondance.Pays);
                            commande.SetParam(entrepriseProc.CorrespondanceAdresse, entreprise.Description.AdresseCorrespondance.LibelleAdresse);
                            commande.SetParam(entrepriseProc.CorrespondanceComplement, entreprise.Description.AdresseCorrespondance.Complement);
                            commande.SetParam(entrepriseProc.CorrespondanceCodePostal, entreprise.Description.AdresseCorrespondance.CodePostal);
                            commande.SetParam(entrepriseProc.CorrespondanceCommune, entreprise.Description.AdresseCorrespondance.Commune);
                            commande.SetParam(entrepriseProc.CorrespondanceCodeInseeCommune, entreprise.Description.AdresseCorrespondance.CodeInseeCommune);
                            commande.SetParam(entrepriseProc.CorrespondanceDepartementId, entreprise.Description.AdresseCorrespondance.Departement);
                            commande.SetParam(entrepriseProc.CorrespondanceProvince, entreprise.Description.AdresseCorrespondance.Province);
                            commande.SetParam(entrepriseProc.CorrespondanceBoitePostale, entreprise.Description.AdresseCorrespondance.BoitePostale);
                            commande.SetParam(entrepriseProc.CorrespondanceCodePostalBureauDistrib, entreprise.Description.AdresseCorrespondance.CodePostalBureauDistrib);
                            commande.SetParam(entrepriseProc.CorrespondanceCommuneBureauDistrib, entreprise.Description.AdresseCorrespondance.CommuneBureauDistrib);
                            commande.SetParam(entrepriseProc.CorrespondanceCedex, entreprise.Description.AdresseCorrespondance.Cedex);
                        }

                        // Complétion des informations comptables
                        if (entreprise.Description.InformationsComptables is not null) {
                            // This block runs only when InformationsComptables exists. The level
                            // is passed as the nullable enum value here; ModifieEntreprise passes
                            // a present value as short.
                            commande.SetParam(entrepriseProc.TypeCynebexNiveauId, entreprise.Description.InformationsComptables.TypeCynebexNiveau);
                            commande.SetParam(entrepriseProc.TypeDossierId, entreprise.Description.InformationsComptables.TypeDossierId);

                            commande.SetParam(entrepriseProc.ComptabiliteTenueId, entreprise.Description.InformationsComptables.ComptabiliteTenueId);
                            commande.SetParam(entrepriseProc.ModeTenueComptabiliteId, entreprise.Description.InformationsComptables.ModeTenueComptabiliteId);

                            commande.SetParam(entrepriseProc.CodeActiviteId, entreprise.Description.InformationsComptables.CodeActiviteId);
                            commande.SetParam(entrepriseProc.CategorieServiceId, entreprise.Description.InformationsComptables.CategorieServiceId);

                            commande.SetParam(entrepriseProc.EstBlocageAccesDossier, entreprise.Description.InformationsComptables.EstBlocageAccesDossier);

                            commande.SetParam(entrepriseProc.EstDossierDeTest, entreprise.Description.InformationsComptables.EstDossierDeTest);

                            commande.SetParam(entrepriseProc.EstDossierEnRepriseBalance, entreprise.Description.InformationsComptables.EstDossierEnRepriseBalance);

                            commande.SetParam(entrepriseProc.EstTenuSurTortalia, entreprise.Description.InformationsComptables.EstTenuSurTortalia);

                            commande.SetParam(entrepriseProc.EstTransferablePosteServeur, entreprise.Description.InformationsComptables.EstTransferablePosteServeur);

                            commande.SetParam(entrepriseProc.LibelleDossierTortalia, entreprise.Description.InformationsComptables.LibelleDossierTortalia);

                            commande.SetParam(entrepriseProc.MotDePasse, entreprise.Description.InformationsComptables.MotDePasse);

                            // Both billing types are nullable enums and are sent as they are, null
                            // included.
                            commande.SetParam(entrepriseProc.TypeFacturationClientId, entreprise.Description.InformationsComptables.TypeFacturationClientId);
                            commande.SetParam(entrepriseProc.TypeFacturationElectroniqueClientId, entreprise.Description.InformationsComptables.TypeFacturationElectroniqueClientId);

                            commande.SetParam(entrepriseProc.EstGestionDevise, entreprise.Description.InformationsComptables.EstGestionDevise);

                            commande.SetParam(entrepriseProc.QualificationRelevesBancaires, entreprise.Description.InformationsComptables.QualificationRelevesBancairesCynebex);

                            commande.SetParam(entrepriseProc.RelevesCaisse, entreprise.Description.InformationsComptables.RelevesCaisse);

                            // TypeComptaClientId is sent as its numeric value, not its data value.
                            // ConstruireRequeteChargerListeEntrepriseCollaboratifId filters the
                            // same column with GetNumericValue, so both sides must keep using the
                            // number.
                            commande.SetParam(entrepriseProc.TypeComptabiliteClientId, entreprise.Description.InformationsComptables.TypeComptaClientId.GetNumericValue());
                            // Set to true whenever the accounting block is present, including when
                            // the module list is null or empty and the next call adds no table
                            // parameter.
                            commande.SetParam(entrepriseProc.MettreAJourModulesCollaboratif, true);
                            // Adds the collaborative module table parameter, with one row per
                            // single module flag and access type. SetParamTypeTableModuleAcces
                            // splits any combined flags before adding the rows.
                            SetParamTypeTableModuleAcces(commande, entrepriseProc.ModulesCollaboratif.ParameterName, entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif);

                            commande.SetParam(entrepriseProc.RelevesBancairesClientAutonome, entreprise.Description.InformationsComptables.RelevesBancairesClientAutonome);
                            commande.SetParam(entrepriseProc.EstLieElrenex, entreprise.Description.InformationsComptables.EstLieElrenex);
                        }

                        // Complétion des informations fiscales
                        if (entreprise.Description.InformationsFiscales is not null) {
                            // The tax block runs only when InformationsFiscales exists. Each of
                            // its values is sent as given, nulls included.
                            commande.SetParam(entrepriseProc.RegimeFiscalTVACode, entreprise.Description.InformationsFiscales.RegimeFiscalTVACode);
                            commande.SetParam(entrepriseProc.OptionRegimeFiscalId, entreprise.Description.InformationsFiscales.OptionRegimeFiscalId);

                            commande.SetParam(entrepriseProc.EstEntrepriseRelevantDGE, entreprise.Description.InformationsFiscales.EstEntrepriseRelevantDGE);
                            commande.SetParam(entrepriseProc.CodeCDI, entreprise.Description.InformationsFiscales.CodeCDI);
                            commande.SetParam(entrepriseProc.CodeServiceImpots, entreprise.Description.InformationsFiscales.CodeServiceImpots);
                            commande.SetParam(entrepriseProc.DatePassageReel, entreprise.Description.InformationsFiscales.DatePassageReel);
                            commande.SetParam(entrepriseProc.EstSoumisIS, entreprise.Description.InformationsFiscales.EstSoumisIS);
                            commande.SetParam(entrepriseProc.Cle, entreprise.Description.InformationsFiscales.Cle);
                            commande.SetParam(entrepriseProc.NumeroDeDossier, entreprise.Description.InformationsFiscales.NumeroDeDossier);
                            commande.SetParam(entrepriseProc.SIE, entreprise.Description.InformationsFiscales.SIE);
                            commande.SetParam(entrepriseProc.EstIntegrationFiscaleActive, entreprise.Description.InformationsFiscales.EstIntegrationFiscaleActive);
                            // The group-integration details are sent only when
                            // EstIntegrationFiscaleActive is exactly true and IntegrationFiscale
                            // exists. A null flag compares false here, so for null or false the
                            // perimeter and dates are left off, even if an IntegrationFiscale
                            // object is filled.
                            if (entreprise.Description.InformationsFiscales.EstIntegrationFiscaleActive == true &&
                                entreprise.Description.InformationsFiscales.IntegrationFiscale is not null) {
                                commande.SetParam(entrepriseProc.PerimetreIntegrationFiscaleId, entreprise.Description.InformationsFiscales.IntegrationFiscale.PerimetreIntegrationFiscale);
                                commande.SetParam(entrepriseProc.DateEntreeGroupe, entreprise.Description.InformationsFiscales.IntegrationFiscale.DateEntree);
                                commande.SetParam(entrepriseProc.DateSortieGroupe, entreprise.Description.InformationsFiscales.IntegrationFiscale.DateSortie);
                            }
                        }

                        // Complétion des informations sociales
                        if (entreprise.Description.InformationsSociales is not null) {
                            // The social block has a single field, sent whenever the block exists.
                            commande.SetParam(entrepriseProc.EstTenuSurIsapaye, entreprise.Description.InformationsSociales.EstTenuSurIsapaye);
                        }

                        // Complétion des informations sur la TVA
                        if (entreprise.Description.InformationsTva is not null) {
                            // The VAT block runs only when InformationsTva exists. Its ids,
                            // options and period dates are sent as given.
                            commande.SetParam(entrepriseProc.RegimeDeclarationTVAId, entreprise.Description.InformationsTva.RegimeDeclarationTVAId);

                            commande.SetParam(entrepriseProc.OptionAssujetissementId, entreprise.Description.InformationsTva.OptionAssujetissementId);
                            commande.SetParam(entrepriseProc.TypeDeclarationTVAId, entreprise.Description.InformationsTva.TypeDeclarationTVAId);
                            commande.SetParam(entrepriseProc.OptionRegimeDeclarationTVA, entreprise.Description.InformationsTva.OptionRegimeDeclarationTVA);
                            commande.SetParam(entrepriseProc.RealisationDeclarationTVAId, entreprise.Description.InformationsTva.RealisationDeclarationTVAId);
                            commande.SetParam(entrepriseProc.OptionExigibiliteId, entreprise.Description.InformationsTva.OptionExigibiliteId);
                            commande.SetParam(entrepriseProc.PeriodiciteTVAId, entreprise.Description.InformationsTva.PeriodiciteTVAId);
                            commande.SetParam(entrepriseProc.ExigibiliteTVAId, entreprise.Description.InformationsTva.ExigibiliteTVAId);

                            // A missing subjection info is sent as InformationAssujetissement.NonAssujetti
                            // instead of null.
                            if (entreprise.Description.InformationsTva.InformationAssujetissementId.HasValue) {
                                commande.SetParam(entrepriseProc.InformationAssujetissementId, entreprise.Description.InformationsTva.InformationAssujetissementId);
                            }
                            else {
                                commande.SetParam(entrepriseProc.InformationAssujetissementId, InformationAssujetissement.NonAssujetti);
                            }

                            commande.SetParam(entrepriseProc.OptionPeriodiciteId, entreprise.Description.InformationsTva.OptionPeriodiciteId);
                            commande.SetParam(entrepriseProc.AssujetissementDateDebut, entreprise.Description.InformationsTva.AssujetissementDateDebut);
                            commande.SetParam(entrepriseProc.AssujetissementDateFin, entreprise.Description.InformationsTva.AssujetissementDateFin);
                            commande.SetParam(entrepriseProc.RegimeDeclarationTVADateDebut, entreprise.Description.InformationsTva.RegimeDeclarationTVADateDebut);
                            commande.SetParam(entrepriseProc.RegimeDeclarationTVADateFin, entreprise.Description.InformationsTva.RegimeDeclarationTVADateFin);
                            commande.SetParam(entrepriseProc.ExigibiliteDateDebut, entreprise.Description.InformationsTva.ExigibiliteDateDebut);
                            commande.SetParam(entrepriseProc.ExigibiliteDateFin, entreprise.Description.InformationsTva.ExigibiliteDateFin);
                            commande.SetParam(entrepriseProc.PeriodiciteDateDebut, entreprise.Description.InformationsTva.PeriodiciteDateDebut);
                            commande.SetParam(entrepriseProc.PeriodiciteDateFin, entreprise.Description.InformationsTva.PeriodiciteDateFin);
                            // JourLimiteDepot is text, matching RemplirEntreprise, which reads it
                            // with GetStringValue.
                            commande.SetParam(entrepriseProc.JourLimiteDepot, entreprise.Description.InformationsTva.JourLimiteDepot);
                            commande.SetParam(entrepriseProc.EstApplicationProrataDeductionTVA, entreprise.Description.InformationsTva.EstApplicationProrataDeductionTVA);
                        }

                        // Complétion des informations juridiques
                        if (entreprise.Description.InformationsJuridiques is not null) {
                            // The legal block runs only when InformationsJuridiques exists.
                            // DureeVie and EstPartsSocialesDemembrees are nullable and go through
                            // as null when unknown.
                            commande.SetParam(entrepriseProc.DureeVie, entreprise.Description.InformationsJuridiques.DureeVie);
                            commande.SetParam(entrepriseProc.DateDebutActivite, entreprise.Description.InformationsJuridiques.DateDebutActivite);
                            commande.SetParam(entrepriseProc.DateFinActivite, entreprise.Description.InformationsJuridiques.DateFinActivite);
                            commande.SetParam(entrepriseProc.DateOuvertureProcedure, entreprise.Description.InformationsJuridiques.DateOuvertureProcedure);
                            commande.SetParam(entrepriseProc.EstPartsSocialesDemembrees, entreprise.Description.InformationsJuridiques.EstPartsSocialesDemembrees);
                            commande.SetParam(entrepriseProc.NatureProcedureId, entreprise.Description.InformationsJuridiques.NatureProcedure);
                            commande.SetParam(entrepriseProc.DateCession, entreprise.Description.InformationsJuridiques.DateCession);
                        }

                        // Runs the procedure once, after every parameter is set. The check below
                        // then decides whether this nested session is completed.
                        commande.ExecuteNonQuery();
                    }
                    
                    // The nested session is opened on the caller's connection, so completion here
                    // and in EnregistreEntreprises both depend on the same businessResult.
                    if (businessResult.IsSuccess) {
                        session.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the parameter type table module acces.
        /// </summary>
        /// <param name="commande">The commande.</param>
        /// <param name="nomParametre">The nom parametre.</param>
        /// <param name="listeParametre">The liste parametre.</param>
        public static void SetParamTypeTableModuleAcces(DataAccessCommand commande, string nomParametre, List<ParametreComptaCollaboratif> listeParametre) {
            // Adds nothing at all for a null or empty list, so the procedure then receives no
            // ModulesCollaboratif table parameter. Otherwise, each entry with both an access type
            // and module flags expands into one row per single module. For example, an entry with
            // modules M1|M2 and access type A gives the rows (M1, A) and (M2, A). Entries missing
            // either value add no row, but the table is still sent, possibly with zero rows.
            if (!listeParametre.IsNullOrEmpty()) {
                // The table type [CFGIP].[StringStringList] has two string columns of length 200.
                // Value1 receives the module data value and Value2 the access type data value, an
                // order the database side must read the same way.
                DataAccessTableParameter<string, string> listeModuleAcces = new DataAccessTableParameter<string, string>(nomParametre, "[CFGIP].[StringStringList]", "Value1", 200, "Value2", 200);
                foreach (ParametreComptaCollaboratif pcc in listeParametre) {
                    if (pcc.TypeAccesComptaCollaboratifId.HasValue) {
                        if (pcc.TypeModuleComptaCollaboratifId.HasValue) {
                            // GetUniqueFlagedValues splits the combined flag value into its single
                            // flags. CompleterInfosComptablesEntreprise does the reverse when
                            // reading, OR-ing the modules of one access type back together.
                            var listeValeurModule = EnumRules.GetUniqueFlagedValues(pcc.TypeModuleComptaCollaboratifId.Value);
                            foreach (TypeModuleComptaCollaboratif valeurModule in listeValeurModule) {
                                listeModuleAcces.AddLine(valeurModule.GetDataValue(), pcc.TypeAccesComptaCollaboratifId.Value.GetDataValue());
                            }
                        }
                    }
                }
                // Set after the loop, so the parameter holds every row added.
                commande.SetParam(listeModuleAcces);
            }
        }

        /// <summary>
        /// Updates one company through ProcStoEntrepriseModifieV2 and does nothing when
        /// businessResult already failed. It first reads the stored company with LireEntreprise on
        /// the same connection and compares it with the incoming one to set DescriptionModifiee.
        /// Unlike AjouteEntreprise, it marks each info block with an EnregistrementInfos flag,
        /// sends address fields one by one, always sends the group-integration values, and omits
        /// the DerniereDescription parameters.
        /// </summary>
        private static void ModifieEntreprise(Entreprise entreprise, ConnectBase connexion, BusinessResult businessResult) {
            if (businessResult.IsSuccess) {
                // On modifie l'entreprise dans la base.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult)) {
                    // Si la description modifiée n'est pas a la même date que celle existante, on met a jour la date de description
                    // et on créé une nouvelle description. Si il y a une nouvelle description, elle aura forcement la même date, car
                    // on ne peut pas modifier la description d'une entreprise dans le passé
                    var entrepriseBase = LireEntreprise(entreprise.Id, session.Connection);
                    // A failed read is merged into businessResult, and the method returns before
                    // building the command, so the session is left uncompleted.
                    businessResult.Merge(entrepriseBase);
                    if (!businessResult.IsSuccess)
                        return;

                    // True when the stored and incoming companies differ on any field
                    // CompareDescriptionEntrepriseNonDatee checks. Example: changing only the
                    // Siren makes the comparison false and the flag true. Changing only
                    // Denomination leaves the flag false, because the comparison does not look at
                    // the denomination.
                    bool descriptionModifiee = !CompareDescriptionEntrepriseNonDatee(entrepriseBase.Value, entreprise);

                    // Construit la requete.
                    CFGIPProcStoEntrepriseModifieV2 entrepriseProc = DbDescription.DbDescription.CFGIP.ProcStoEntrepriseModifieV2;
                    using (var commande = session.CreateStoredProcCommand(entrepriseProc.SqlName)) {
                        // Unlike the insert, the update does not send
                        // DerniereDescriptionEntrepriseId or DerniereDescriptionADate. What the
                        // procedure learns about the description date comes from ADate and
                        // DescriptionModifiee.
                        commande.SetParam(entrepriseProc.TiersId, entreprise.Id);
                        commande.SetParam(entrepriseProc.DomaineId, ServiceContext.Current.DomainId);
                        commande.SetParam(entrepriseProc.ADate, entreprise.Description.DateDescription);
                        // DescriptionModifiee carries the outcome of the comparison above,
                        // alongside ADate.
                        commande.SetParam(entrepriseProc.DescriptionModifiee, descriptionModifiee);
                        commande.SetParam(entrepriseProc.CreationDate, entreprise.CreationDate);
                        commande.SetParam(entrepriseProc.CessationDate, entreprise.CessationDate);
                        commande.SetParam(entrepriseProc.DateInscriptionRcs, entreprise.DateInscriptionRCS);
                        commande.SetParam(entrepriseProc.LieuInscriptionRCS, entreprise.LieuInscriptionRCS);
                        commande.SetParam(entrepriseProc.DateInscriptionRm, entreprise.DateInscriptionRM);
                        commande.SetParam(entrepriseProc.LieuInscriptionRM, entreprise.LieuInscriptionRM);
                        commande.SetParam(entrepriseProc.NrFiscal, entreprise.NrFiscal);
                        commande.SetParam(entrepriseProc.NrRcs, entreprise.NrRCS);
                        commande.SetParam(entrepriseProc.NrRm, entreprise.NrRM);
                        commande.SetParam(entrepriseProc.NrNationalEmetteur, entreprise.NrNationalEmetteur);
                        commande.SetParam(entrepriseProc.NrTvaIntracommunautaire, entreprise.NrTvaIntracommunautaire);
                        commande.SetParam(entrepriseProc.Siren, entreprise.Siren);
                        commande.SetParam(entrepriseProc.Ics, entreprise.Ics);
                        commande.SetParam(entrepriseProc.AssocieSignataireId, entreprise.AssocieSignataireId);
                        commande.SetParam(entrepriseProc.MotifCreation, entreprise.MotifCreation);
                        commande.SetParam(entrepriseProc.DateLiquidation, entreprise.DateLiquidation);

                        // Same rule as the insert: the flattened legal mentions are sent only when
                        // non-empty, so an update that empties the list leaves Contenu off rather
                        // than sending an empty value.
                        if (!string.IsNullOrEmpty(entreprise.Description.MentionsLegales.ListToString())) {
                            commande.SetParam(entrepriseProc.Contenu, entreprise.Description.MentionsLegales.ListToString());
                        }

                        if (!string.IsNullOrWhiteSpace(entreprise.Description.CategorieJuridique))
                            commande.SetParam(entrepriseProc.CategorieJuridiqueCodeInsee, entreprise.Description.CategorieJuridique);

                        if (!string.IsNullOrWhiteSpace(entreprise.Description.CategorieRevenu))
                            commande.SetParam(entrepriseProc.CategorieRevenuId, entreprise.Description.CategorieRevenu);

                        commande.SetParam(entrepriseProc.CodeNafId, entreprise.Description.CodeApe2);
                        commande.SetParam(entrepriseProc.CodeCpfId, entreprise.Description.CodeCPF);
                        commande.SetParam(entrepriseProc.Denomination, entreprise.Description.Denomination);
                        commande.SetParam(entrepriseProc.LibelleActivite, entreprise.Description.LibelleActivite);
                        commande.SetParam(entrepriseProc.MontantCapital, entreprise.Description.MontantCapital);
                        commande.SetParam(entrepriseProc.NbPartsSociales, entreprise.Description.NbPartsSociales);
                        commande.SetParam(entrepriseProc.NomCommercial, entreprise.Description.NomCommercial);
                        commande.SetParam(entrepriseProc.CodeNAFUId, entreprise.Description.CodeNAFU);

                        // The company type falls back to the Particulier data value exactly as in
                        // the insert, so the procedure always receives a type.
                        if (!string.IsNullOrEmpty(entreprise.Description.TypeEntreprise.GetDataValue()))
                            commande.SetParam(entrepriseProc.TypeEntreprise, entreprise.Description.TypeEntreprise.GetDataValue());
                        else // Par défaut on met à Nom si on n'a pas précisé de type d'entreprise
                            commande.SetParam(entrepriseProc.TypeEntreprise, TypeDenomination.Particulier.GetDataValue());

                        commande.SetParam(entrepriseProc.Nom, entreprise.Description.Nom);
                        commande.SetParam(entrepriseProc.Prenom, entreprise.Description.Prenom);

                        // Same validation as the insert: an unset or rejected tax regime leaves
                        // RegimeFiscalId off, with no error recorded.
                        if (entreprise.Description.RegimeFiscal.HasValue && EntrepriseRules.ValidationRegimeFiscal(entreprise.Description.RegimeFiscal.Value))
                            commande.SetParam(entrepriseProc.RegimeFiscalId, entreprise.Description.RegimeFiscal);

                        if (!entreprise.Description.Titre.IsNullOrEmpty())
                            commande.SetParam(entrepriseProc.TitreId, entreprise.Description.Titre);

                        commande.SetParam(entrepriseProc.AssocieAdresseCorrespondanceId, entreprise.Description.IdAssocieAdresseCorrespondance);

                        // As in the insert, this may replace AdresseCorrespondance with a copy of
                        // the head-office address before the correspondence fields are sent, and
                        // the change stays on the caller's object.
                        AlimenterInfosAdresseCorrespondance(entreprise);

                        string typeAdresseCorrespondanceDataValue = null;
                        if (entreprise.Description.TypeAdresseCorrespondance.HasValue) {
                            typeAdresseCorrespondanceDataValue = entreprise.Description.TypeAdresseCorrespondance.GetDataValue();
                        }
                        commande.SetParam(entrepriseProc.TypeAdresseCorrespondanceId, typeAdresseCorrespondanceDataValue);

                        // Unlike the insert, any existing head-office address object is sent. Id
                        // and country are sent only when present, and every other field is always
                        // sent, nulls included. An address without an id or country therefore
                        // still sends its street, postal and town fields.
                        if (entreprise.Description.AdresseSiegeSocial is not null) {
                            if (!entreprise.Description.AdresseSiegeSocial.Id.IsNullOrEmpty() ) {
                                commande.SetParam(entrepriseProc.SiegeSocialId, entreprise.Description.AdresseSiegeSocial.Id);
                            }
                            if (!string.IsNullOrWhiteSpace(entreprise.Description.AdresseSiegeSocial.Pays) ) {
                                commande.SetParam(entrepriseProc.SiegeSocialCountryId, entreprise.Description.AdresseSiegeSocial.Pays);
                            }

                            commande.SetParam(entrepriseProc.SiegeSocialAdresse, entreprise.Description.AdresseSiegeSocial.LibelleAdresse);
                            commande.SetParam(entrepriseProc.SiegeSocialComplement, entreprise.Description.AdresseSiegeSocial.Complement);
                            commande.SetParam(entrepriseProc.SiegeSocialCodePostal, entreprise.Description.AdresseSiegeSocial.CodePostal);
                            commande.SetParam(entrepriseProc.SiegeSocialCommune, entreprise.Description.AdresseSiegeSocial.Commune);
                            commande.SetParam(entrepriseProc.SiegeSocialCodeInseeCommune, entreprise.Description.AdresseSiegeSocial.CodeInseeCommune);
                            commande.SetParam(entrepriseProc.SiegeSocialDepartementId, entreprise.Description.AdresseSiegeSocial.Departement);
                            commande.SetParam(entrepriseProc.SiegeSocialProvince, entreprise.Description.AdresseSiegeSocial.Province);
                            commande.SetParam(entrepriseProc.SiegeSocialBoitePostale, entreprise.Description.AdresseSiegeSocial.BoitePostale);
                            commande.SetParam(entrepriseProc.SiegeSocialCodePostalBureauDistrib, entreprise.Description.AdresseSiegeSocial.CodePostalBureauDistrib);
                            commande.SetParam(entrepriseProc.SiegeSocialCommuneBureauDistrib, entreprise.Description.AdresseSiegeSocial.CommuneBureauDistrib);
                            commande.SetParam(entrepriseProc.SiegeSocialCedex, entreprise.Description.AdresseSiegeSocial.Cedex);
                        }

                        // The correspondence address follows the same field-by-field rule as the
                        // head office above.
                        if (entreprise.Description.AdresseCorrespondance is not null) {
                            if (!entreprise.Description.AdresseCorrespondance.Id.IsNullOrEmpty() ) {
                                commande.SetParam(entrepriseProc.CorrespondanceId, entreprise.Description.AdresseCorrespondance.Id);
                            }
                            if (!string.IsNullOrWhiteSpace(entreprise.Description.AdresseCorrespondance.Pays)) {
                                commande.SetParam(entrepriseProc.CorrespondanceCountryId, entreprise.Description.AdresseCorrespondance.Pays);
                            }

                            commande.SetParam(entrepriseProc.CorrespondanceAdresse, entreprise.Description.AdresseCorrespondance.LibelleAdresse);
                            commande.SetParam(entrepriseProc.CorrespondanceComplement, entreprise.Description.AdresseCorrespondance.Complement);
                            commande.SetParam(entrepriseProc.CorrespondanceCodePostal, entreprise.Description.AdresseCorrespondance.CodePostal);
                            commande.SetParam(entrepriseProc.CorrespondanceCommune, entreprise.Description.AdresseCorrespondance.Commune);
                            commande.SetParam(entrepriseProc.CorrespondanceCodeInseeCommune, entreprise.Description.AdresseCorrespondance.CodeInseeCommune);
                            commande.SetParam(entrepriseProc.CorrespondanceDepartementId, entreprise.Description.AdresseCorrespondance.Departement);
                            commande.SetParam(entrepriseProc.CorrespondanceProvince, entreprise.Description.AdresseCorrespondance.Province);
                            commande.SetParam(entrepriseProc.CorrespondanceBoitePostale, entreprise.Description.AdresseCorrespondance.BoitePostale);
                            commande.SetParam(entrepriseProc.CorrespondanceCodePostalBureauDistrib, entreprise.Description.AdresseCorrespondance.CodePostalBureauDistrib);
                            commande.SetParam(entrepriseProc.CorrespondanceCommuneBureauDistrib, entreprise.Description.AdresseCorrespondance.CommuneBureauDistrib);
                            commande.SetParam(entrepriseProc.CorrespondanceCedex, entreprise.Description.AdresseCorrespondance.Cedex);
                        }

                        // Complétion des informations comptables
                        if (entreprise.Description.InformationsComptables is not null) {
                            // Each info block that is present sets its EnregistrementInfos flag to
                            // 1, as here for the accounting block. A missing block leaves both the
                            // flag and all of its fields off the command.
                            commande.SetParam(entrepriseProc.EnregistrementInfosComptables, 1);

                            // A null level is passed as null. A present level is cast to short, so
                            // the procedure receives the enum's numeric value.
                            if (!entreprise.Description.InformationsComptables.TypeCynebexNiveau.HasValue) {
                                commande.SetParam(entrepriseProc.TypeCynebexNiveauId, entreprise.Description.InformationsComptables.TypeCynebexNiveau);
                            }
                            else {
                                commande.SetParam(entrepriseProc.TypeCynebexNiveauId, (short)entreprise.Description.InformationsComptables.TypeCynebexNiveau.Value);
                            }

                            commande.SetParam(entrepriseProc.TypeDossierId, entreprise.Description.InformationsComptables.TypeDossierId);

                            commande.SetParam(entrepriseProc.ComptabiliteTenueId, entreprise.Description.InformationsComptables.ComptabiliteTenueId);
                            commande.SetParam(entrepriseProc.ModeTenueComptabiliteId, entreprise.Description.InformationsComptables.ModeTenueComptabiliteId);

                            commande.SetParam(entrepriseProc.CodeActiviteId, entreprise.Description.InformationsComptables.CodeActiviteId);
                            commande.SetParam(entrepriseProc.CategorieServiceId, entreprise.Description.InformationsComptables.CategorieServiceId);

                            commande.SetParam(entrepriseProc.EstBlocageAccesDossier, entreprise.Description.InformationsComptables.EstBlocageAccesDossier);

                            commande.SetParam(entrepriseProc.EstDossierDeTest, entreprise.Description.InformationsComptables.EstDossierDeTest);

                            commande.SetParam(entrepriseProc.EstDossierEnRepriseBalance, entreprise.Description.InformationsComptables.EstDossierEnRepriseBalance);

                            commande.SetParam(entrepriseProc.EstTenuSurTortalia, entreprise.Description.InformationsComptables.EstTenuSurTortalia);

                            commande.SetParam(entrepriseProc.EstTransferablePosteServeur, entreprise.Description.InformationsComptables.EstTransferablePosteServeur);

                            commande.SetParam(entrepriseProc.LibelleDossierTortalia, entreprise.Description.InformationsComptables.LibelleDossierTortalia);

                            commande.SetParam(entrepriseProc.MotDePasse, entreprise.Description.InformationsComptables.MotDePasse);

                            commande.SetParam(entrepriseProc.TypeFacturationClientId, entreprise.Description.InformationsComptables.TypeFacturationClientId);
                            commande.SetParam(entrepriseProc.TypeFacturationElectroniqueClientId, entreprise.Description.InformationsComptables.TypeFacturationElectroniqueClientId);
                            commande.SetParam(entrepriseProc.EstGestionDevise, entreprise.Description.InformationsComptables.EstGestionDevise);

                            commande.SetParam(entrepriseProc.QualificationRelevesBancaires, entreprise.Description.InformationsComptables.QualificationRelevesBancairesCynebex);

                            commande.SetParam(entrepriseProc.RelevesCaisse, entreprise.Description.InformationsComptables.RelevesCaisse);

                            // Sent as the numeric value again, matching the insert and the
                            // collaborative-company filter.
                            commande.SetParam(entrepriseProc.TypeComptabiliteClientId, entreprise.Description.InformationsComptables.TypeComptaClientId.GetNumericValue());
                            // As in the insert, set to true whenever the accounting block exists,
                            // including when no module rows follow.
                            commande.SetParam(entrepriseProc.MettreAJourModulesCollaboratif, true);
                            SetParamTypeTableModuleAcces(commande, entrepriseProc.ModulesCollaboratif.ParameterName, entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif);

                            commande.SetParam(entrepriseProc.RelevesBancairesClientAutonome, entreprise.Description.InformationsComptables.RelevesBancairesClientAutonome);
                            commande.SetParam(entrepriseProc.EstLieElrenex, entreprise.Description.InformationsComptables.EstLieElrenex);
                        }

                        // Complétion des informations fiscales
                        if (entreprise.Description.InformationsFiscales is not null) {
                            // Flags the tax block as present before its fields are set.
                            commande.SetParam(entrepriseProc.EnregistrementInfosFiscales, 1);

                            commande.SetParam(entrepriseProc.RegimeFiscalTVACode, entreprise.Description.InformationsFiscales.RegimeFiscalTVACode);
                            commande.SetParam(entrepriseProc.OptionRegimeFiscalId, entreprise.Description.InformationsFiscales.OptionRegimeFiscalId);

                            commande.SetParam(entrepriseProc.EstEntrepriseRelevantDGE, entreprise.Description.InformationsFiscales.EstEntrepriseRelevantDGE);
                            commande.SetParam(entrepriseProc.CodeCDI, entreprise.Description.InformationsFiscales.CodeCDI);
                            commande.SetParam(entrepriseProc.CodeServiceImpots, entreprise.Description.InformationsFiscales.CodeServiceImpots);
                            commande.SetParam(entrepriseProc.DatePassageReel, entreprise.Description.InformationsFiscales.DatePassageReel);
                            commande.SetParam(entrepriseProc.EstSoumisIS, entreprise.Description.InformationsFiscales.EstSoumisIS);
                            commande.SetParam(entrepriseProc.Cle, entreprise.Description.InformationsFiscales.Cle);
                            commande.SetParam(entrepriseProc.NumeroDeDossier, entreprise.Description.InformationsFiscales.NumeroDeDossier);
                            commande.SetParam(entrepriseProc.SIE, entreprise.Description.InformationsFiscales.SIE);
                            commande.SetParam(entrepriseProc.EstIntegrationFiscaleActive, entreprise.Description.InformationsFiscales.EstIntegrationFiscaleActive);
                            // Unlike the insert, the three group-integration values are held in
                            // locals and always sent. They stay null unless
                            // EstIntegrationFiscaleActive is exactly true and IntegrationFiscale
                            // exists. Example: a flag of false with entry and exit dates filled
                            // sends both dates as null.
                            DateTime? dateEntree = null, dateSortie = null;
                            PerimetreIntegrationFiscale? perimetre = null;
                            if (entreprise.Description.InformationsFiscales.EstIntegrationFiscaleActive == true &&
                                entreprise.Description.InformationsFiscales.IntegrationFiscale is not null) {
                                perimetre = entreprise.Description.InformationsFiscales.IntegrationFiscale.PerimetreIntegrationFiscale;
                                dateEntree = entreprise.Description.InformationsFiscales.IntegrationFiscale.DateEntree;
                                dateSortie = entreprise.Description.InformationsFiscales.IntegrationFiscale.DateSortie;
                            }

                            commande.SetParam(entrepriseProc.DateEntreeGroupe, dateEntree);
                            commande.SetParam(entrepriseProc.DateSortieGroupe, dateSortie);
                            commande.SetParam(entrepriseProc.PerimetreIntegrationFiscaleId, perimetre);
                        }

                        // Complétion des informations sociales
                        if (entreprise.Description.InformationsSociales is not null) {
                            // Flags the social block; its single field follows.
                            commande.SetParam(entrepriseProc.EnregistrementInfosSociales, 1);

                            commande.SetParam(entrepriseProc.EstTenuSurIsapaye, entreprise.Description.InformationsSociales.EstTenuSurIsapaye);
                        }

                        // Complétion des informations sur la TVA
                        if (entreprise.Description.InformationsTva is not null) {
                            // Flags the VAT block as present.
                            commande.SetParam(entrepriseProc.EnregistrementInfosTVA, 1);

                            commande.SetParam(entrepriseProc.RegimeDeclarationTVAId, entreprise.Description.InformationsTva.RegimeDeclarationTVAId);

                            commande.SetParam(entrepriseProc.OptionAssujetissementId, entreprise.Description.InformationsTva.OptionAssujetissementId);
                            commande.SetParam(entrepriseProc.TypeDeclarationTVAId, entreprise.Description.InformationsTva.TypeDeclarationTVAId);
                            commande.SetParam(entrepriseProc.OptionRegimeDeclarationTVA, entreprise.Description.InformationsTva.OptionRegimeDeclarationTVA);
                            commande.SetParam(entrepriseProc.RealisationDeclarationTVAId, entreprise.Description.InformationsTva.RealisationDeclarationTVAId);
                            commande.SetParam(entrepriseProc.OptionExigibiliteId, entreprise.Description.InformationsTva.OptionExigibiliteId);
                            commande.SetParam(entrepriseProc.PeriodiciteTVAId, entreprise.Description.InformationsTva.PeriodiciteTVAId);
                            commande.SetParam(entrepriseProc.ExigibiliteTVAId, entreprise.Description.InformationsTva.ExigibiliteTVAId);

                            if (entreprise.Description.InformationsTva.InformationAssujetissementId.HasValue) {
                                commande.SetParam(entrepriseProc.InformationAssujetissementId, entreprise.Description.InformationsTva.InformationAssujetissementId);
                            }
                            else {
                                // Same default as the insert: a missing subjection value is sent
                                // as InformationAssujetissement.NonAssujetti.
                                commande.SetParam(entrepriseProc.InformationAssujetissementId, InformationAssujetissement.NonAssujetti);
                            }

                            commande.SetParam(entrepriseProc.OptionPeriodiciteId, entreprise.Description.InformationsTva.OptionPeriodiciteId);
                            commande.SetParam(entrepriseProc.AssujetissementDateDebut, entreprise.Description.InformationsTva.AssujetissementDateDebut);
                            commande.SetParam(entrepriseProc.AssujetissementDateFin, entreprise.Description.InformationsTva.AssujetissementDateFin);
                            commande.SetParam(entrepriseProc.RegimeDeclarationTVADateDebut, entreprise.Description.InformationsTva.RegimeDeclarationTVADateDebut);
                            commande.SetParam(entrepriseProc.RegimeDeclarationTVADateFin, entreprise.Description.InformationsTva.RegimeDeclarationTVADateFin);
                            commande.SetParam(entrepriseProc.ExigibiliteDateDebut, entreprise.Description.InformationsTva.ExigibiliteDateDebut);
                            commande.SetParam(entrepriseProc.ExigibiliteDateFin, entreprise.Description.InformationsTva.ExigibiliteDateFin);
                            commande.SetParam(entrepriseProc.PeriodiciteDateDebut, entreprise.Description.InformationsTva.PeriodiciteDateDebut);
                            commande.SetParam(entrepriseProc.PeriodiciteDateFin, entreprise.Description.InformationsTva.PeriodiciteDateFin);
                            commande.SetParam(entrepriseProc.JourLimiteDepot, entreprise.Description.InformationsTva.JourLimiteDepot);
                            commande.SetParam(entrepriseProc.EstApplicationProrataDeductionTVA, entreprise.Description.InformationsTva.EstApplicationProrataDeductionTVA);
                        }

                        // Complétion des informations juridiques
                        if (entreprise.Description.InformationsJuridiques is not null) {
                            // Flags the legal block as present.
                            commande.SetParam(entrepriseProc.EnregistrementInfosJuridiques, 1);

                            commande.SetParam(entrepriseProc.DureeVie, entreprise.Description.InformationsJuridiques.DureeVie);
                            commande.SetParam(entrepriseProc.DateDebutActivite, entreprise.Description.InformationsJuridiques.DateDebutActivite);
                            commande.SetParam(entrepriseProc.DateFinActivite, entreprise.Description.InformationsJuridiques.DateFinActivite);
                            commande.SetParam(entrepriseProc.DateOuvertureProcedure, entreprise.Description.InformationsJuridiques.DateOuvertureProcedure);
                            commande.SetParam(entrepriseProc.EstPartsSocialesDemembrees, entreprise.Description.InformationsJuridiques.EstPartsSocialesDemembrees);
                            commande.SetParam(entrepriseProc.NatureProcedureId, entreprise.Description.InformationsJuridiques.NatureProcedure);
                            commande.SetParam(entrepriseProc.DateCession, entreprise.Description.InformationsJuridiques.DateCession);
                        }

                        // Executed once with every parameter in place. Failures are checked
                        // through businessResult below.
                        commande.ExecuteNonQuery();
                    }

                    // Completes the nested session only when both the read of the stored company
                    // and this update left businessResult successful.
                    if (businessResult.IsSuccess) {
                        session.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Supprimes the entreprise.
        /// </summary>
        /// <param name="entrepriseId">The entreprise.</param>
        /// <param name="application">The application.</param>
        /// <param name="connexion">The connexion.</param>
        /// <param name="businessResult">The business result.</param>
        internal static void SupprimeEntreprise(Guid entrepriseId, Application application, ConnectBase connexion, BusinessResult businessResult) {
            // Deletes a company through CFGIP.EntrepriseSupprime. It runs whatever state
            // businessResult is in on entry; only the Complete call depends on it. Parameter names
            // come from the Entreprise table description's field names.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult)) {
                using (DataAccessCommand commande = session.CreateStoredProcCommand("CFGIP.EntrepriseSupprime")) {
                    commande.SetParam(DbDescription.DbDescription.CFGIP.Entreprise.TiersId.Name, entrepriseId);
                    commande.SetParam(DbDescription.DbDescription.CFGIP.Entreprise.DomaineId.Name, ServiceContext.Current.DomainId);
                    // The application enum is turned into its data value with
                    // EnumHelper.GetDataValue and sent under @Application.
                    commande.Parameters.Add(SqlParameterHelper.GetParameter("@Application", EnumHelper.GetDataValue(application)));
                    commande.ExecuteNonQuery();
                }

                if (businessResult.IsSuccess) {
                    session.Complete();
                }
            }
        }

        /// <summary>
        /// Verifie l'existence d'une entreprise.
        /// </summary>
        /// <param name="id">ID de l'entreprise</param>
        /// <param name="connexion">Connexion à la base de données.</param>
        /// <param name="businessResult">Le résultat métier.</param>
        /// <returns>Vrai si l'entreprise existe.</returns>
        private static bool EntrepriseExiste(Guid id, ConnectBase connexion, BusinessResult businessResult) {
            // Counts the rows of VueEntrepriseV2 with this TiersId in the current domain. Only a
            // count of exactly 1 answers true. A null count or any other number answers false,
            // which makes EnregistreEntreprises take the insert path.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult)) {
                // CreeRequeteSelectCountSimple builds the COUNT over the TiersId column, and the
                // WHERE clause adds the id and domain conditions whose parameters are added below.
                string requete = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.DbDescription.CFGIP.VueEntrepriseV2, DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId);
                string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId, DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId);
                requete = requete + whereClause;

                // Construction et execution de la requete.
                using (var commande = session.CreateSqlCommand(requete)) {
                    commande.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId.ParameterName, id));

                    commande.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId.ParameterName, ServiceContext.Current.DomainId));

                    // The scalar result object is disposed after the count is read.
                    using (var result = commande.ExecuteScalar()) {
                        int? count = result.CommandResultAsInt;

                        // Complete is called inside the using blocks, because the return below
                        // leaves them straight after.
                        if (businessResult.IsSuccess) {
                            session.Complete();
                        }

                        // Example: a count of 1 gives true and the company is updated; a count of
                        // 0 or null gives false and it is inserted.
                        return count.HasValue && count.Value == 1;
                    }
                }
            }
        }

        /// <summary>
        /// Compares two companies passed in parameter, does not check dates.
        /// </summary>
        /// <param name="entrepriseBase">The entreprise base.</param>
        /// <param name="entreprise">The entreprise.</param>
        /// <returns>True if the descriptions are considered equal.</returns>
        private static bool CompareDescriptionEntrepriseNonDatee(Entreprise entrepriseBase, Entreprise entreprise) {
            // Returns true when both companies are null. Otherwise it compares the Siren, the VAT,
            // RM, RCS, issuer and tax numbers, the two registration places, Ics and MotifCreation
            // with ordinal string equality. It compares the RM and RCS registration dates, the
            // cessation date and the liquidation date with object.Equals, then the flattened legal
            // mentions when both descriptions exist. CreationDate, AssocieSignataireId and every
            // other description field are not compared. A null string and an empty one count as
            // different.
            return (entrepriseBase is null && entreprise is null) || (string.Equals(entrepriseBase.Siren, entreprise.Siren)
                && string.Equals(entrepriseBase.NrTvaIntracommunautaire, entreprise.NrTvaIntracommunautaire)
                && string.Equals(entrepriseBase.NrRM, entreprise.NrRM)
                && string.Equals(entrepriseBase.NrRCS, entreprise.NrRCS)
                && string.Equals(entrepriseBase.NrNationalEmetteur, entreprise.NrNationalEmetteur)
                && string.Equals(entrepriseBase.NrFiscal, entreprise.NrFiscal)
                && string.Equals(entrepriseBase.LieuInscriptionRM, entreprise.LieuInscriptionRM)
                && string.Equals(entrepriseBase.LieuInscriptionRCS, entreprise.LieuInscriptionRCS)
                && string.Equals(entrepriseBase.Ics, entreprise.Ics)
                && object.Equals(entrepriseBase.DateInscriptionRM, entreprise.DateInscriptionRM)
                && object.Equals(entrepriseBase.DateInscriptionRCS, entreprise.DateInscriptionRCS)
                && object.Equals(entrepriseBase.CessationDate, entreprise.CessationDate)
                && string.Equals(entrepriseBase.MotifCreation,entreprise.MotifCreation)
                && object.Equals(entrepriseBase.DateLiquidation, entreprise.DateLiquidation)
                && (entrepriseBase.Description is null && entreprise.Description is null || (entrepriseBase.Description is not null
                && entreprise.Description is not null && string.Equals(entrepriseBase.Description.MentionsLegales.ListToString(), entreprise.Description.MentionsLegales.ListToString()))));
        }

        /// <summary>
        /// Returns all info relative to a company.
        /// </summary>
        /// <param name="entrepriseId">The entreprise identifier.</param>
        /// <param name="connexion">The connexion.</param>
        /// <returns>The company read from the database.</returns>
        internal static BusinessResult<Entreprise> LireEntreprise(Guid entrepriseId, ConnectBase connexion) {
            // Loads one company of the current domain on the caller's connection. It builds a
            // single query from the column list and joins and reads at most the first row. Only if
            // a company was found does it add the company's collaborative module access and bank
            // accounts. When no row matches, Value stays unset, both follow-ups are skipped, and
            // this method adds no failure.
            var resultat = new BusinessResult<Entreprise>();

            // Construction de la requête.
            string requete = SelectQueryHelper.CreateSelectClause(RecupererChampEntreprise());
            requete = SelectQueryHelper.AddFromClauseToSelectClause(requete, DbDescription.DbDescription.CFGIP.VueTiers);
            requete = AjouteJointureLireEntreprise(requete);
            // The domain condition is built from an empty string, giving a WHERE clause of its own
            // that is appended after the joins. The next call then adds the id condition to the
            // whole query text. The order matters: the joins must be in place before any WHERE
            // text.
            requete += WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.DbDescription.CFGIP.VueTiers.DomaineId);
            requete = WhereQueryHelper.AddParamConditionToWhereClause(requete, DbDescription.DbDescription.CFGIP.VueTiers.Id);

            // Execution de la commande.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat)) {
                using (var commande = session.CreateSqlCommand(requete)) {
                    // Both SetParam calls use the same field descriptions as the conditions, so
                    // the placeholders and values match.
                    commande.SetParam(DbDescription.DbDescription.CFGIP.VueTiers.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.DbDescription.CFGIP.VueTiers.Id, entrepriseId);

                    // Lecture des données.
                    using (DataAccessReaderResult reader = commande.ExecuteReader()) {
                        // Only the first row is mapped, since the id condition is expected to
                        // select a single company.
                        if (reader.Read()) {
                            resultat.Value = RemplirEntreprise(reader);
                        }
                    }

                    // Ajout des infos comptables de l'entreprise.
                    if (resultat.IsSuccess && resultat.Value is not null) {
                        // The command is reused for the module query. Clearing its parameters and
                        // text first keeps the main query's domain and id parameters from clashing
                        // with the ones CompleterInfosComptablesEntreprise sets.
                        commande.ClearParams();
                        commande.CommandText = string.Empty;
                        resultat.Merge(CompleterInfosComptablesEntreprise(resultat.Value, commande));
                    }

                    // Ajout des comptes bancaires de l'entreprise.
                    if (resultat.IsSuccess && resultat.Value is not null) {
                        // Bank accounts are read through CompteBancaireService on the same
                        // connection. A separate BusinessResult is merged back, so a failure there
                        // fails the whole read.
                        CompteBancaireService service = new CompteBancaireService();
                        var resultOut = new BusinessResult();
                        resultat.Value.ComptesBancaires = service.LireComptesBancairesTiers(resultat.Value.Id, commande.Connection, resultOut);
                        resultat.Merge(resultOut);
                    }
                }

                // Completes only when the main read, the module read and the bank read all
                // succeeded.
                if (resultat.IsSuccess) {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Lires the liste entreprise.
        /// </summary>
        /// <param name="listeEntrepriseId">The liste entreprise identifier.</param>
        /// <returns>The companies read from the database.</returns>
        internal static BusinessResult<List<Entreprise>> LireListeEntreprise(List<Guid> listeEntrepriseId) {
            // Loads, in one query and in its own session, every company of the current domain
            // whose id is in the list. The ids go in as the @ListeIdEntreprise table joined by
            // AjouteJointureLireListeEntreprise. Each company then gets its module access through
            // the reused command, and all bank accounts are fetched in one call and handed out by
            // id. Results come in database order, not list order, and an id with no company adds
            // nothing.
            var resultat = new BusinessResult<List<Entreprise>>();
            // Initialised first so that callers get an empty list, not null, when nothing matches.
            resultat.Value = new List<Entreprise>();

            // Construction de la requête.
            string requete = SelectQueryHelper.CreateSelectClause(RecupererChampEntreprise());
            requete = SelectQueryHelper.AddFromClauseToSelectClause(requete, DbDescription.DbDescription.CFGIP.VueTiers);
            requete = AjouteJointureLireListeEntreprise(requete);
            // Only the domain condition is added here; the id filter comes from the inner join on
            // the table parameter.
            requete += WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.DbDescription.CFGIP.VueTiers.DomaineId);

            // Execution de la commande.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat)) {
                using (var commande = session.CreateSqlCommand(requete)) {
                    commande.SetParam(DbDescription.DbDescription.CFGIP.VueTiers.DomaineId, ServiceContext.Current.DomainId);

                    // The name passed here must match the @ListeIdEntreprise table named in the
                    // join text. That join expects DomainId and Value columns in the table.
                    DalHelper.AffecteParametreDomaineGuid(listeEntrepriseId, "ListeIdEntreprise", commande);

                    // Lecture des données.
                    using (DataAccessReaderResult reader = commande.ExecuteReader()) {
                        while (reader.Read()) {
                            resultat.Value.Add(RemplirEntreprise(reader));
                        }
                    }

                    // A failed read returns at once, without completing the session and without
                    // the follow-up reads.
                    if (!resultat.IsSuccess)
                        return resultat;

                    // Ajout des infos comptables de l'entreprise.
                    if (resultat.Value is not null) {
                        foreach (Entreprise entreprise in resultat.Value) {
                            if (resultat.IsSuccess) {
                                // As in LireEntreprise, the reused command is cleared before each
                                // company's module query, because
                                // CompleterInfosComptablesEntreprise sets its own text and its own
                                // domain and company parameters every time.
                                commande.ClearParams();
                                commande.CommandText = string.Empty;
                                resultat.Merge(CompleterInfosComptablesEntreprise(entreprise, commande));

                                // The first company whose module read fails stops the loop, and
                                // the result is returned with the session uncompleted.
                                if (!resultat.IsSuccess)
                                    return resultat;
                            }
                        }
                    }

                    if (resultat.Value is not null) {
                        CompteBancaireService service = new CompteBancaireService();
                        // One call fetches the bank accounts of all requested ids on the same
                        // connection, as a dictionary keyed by company id. A failure returns
                        // before any company is touched.
                        var resultatGetListCPT = service.LireListeComptesBancairesTiers(listeEntrepriseId, commande.Connection);
                        resultat.Merge(resultatGetListCPT);
                        if (!resultat.IsSuccess)
                            return resultat;

                        foreach (var entrepriselst in resultat.Value) {
                            // Companies without an entry get an empty list, never null. Example:
                            // for ids A and B where only A has accounts, A gets its list and B an
                            // empty one.
                            if (resultatGetListCPT.Value.ContainsKey(entrepriselst.Id))
                                entrepriselst.ComptesBancaires = resultatGetListCPT.Value[entrepriselst.Id];
                            else
                                entrepriselst.ComptesBancaires = new List<CompteBancaire>();
                        }
                    }                    
                }

                // Completed only when every step above succeeded; each early return skips it.
                if (resultat.IsSuccess) {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Retourne la liste des champs à récupéré pour l'entreprise
        /// </summary>
        private static List<string> RecupererChampEntreprise() {
            // The SELECT list shared by LireEntreprise and LireListeEntreprise. RemplirEntreprise
            // reads the row by these same names, so a new field needs both an entry here and a
            // read there. VueAdresse is joined twice, so its columns are taken through the two
            // alias names and renamed with ChampsRenommes to tell head-office fields from
            // correspondence fields. The coordinates id is renamed too, since VueTiers.Id is also
            // selected.
            return new List<string> {
                    DbDescription.DbDescription.CFGIP.VueTiers.Id.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.Siren.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.CreationDate.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.CessationDate.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.NrTvaIntracommunautaire.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.NrFiscal.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.NrNationalEmetteur.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.NrRCS.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DateInscriptionRCS.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.LieuInscriptionRCS.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.NrRM.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DateInscriptionRM.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.LieuInscriptionRM.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.Ics.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.AssocieSignataireId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.MotifCreation.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DateLiquidation.SqlName,
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.BoitePostale, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_BoitePostal),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Cedex, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_Cedex),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CodeInseeCommune, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_CodeInseeCommune),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CodePostal, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_CodePostal),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_CodePostalBureauDistrib),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Commune, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_Commune),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_CommuneBureauDistrib),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Complement, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_Compement),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CountryId, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_CountryId),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.DepartementId, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_DepartementId),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Id, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_Id),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Adresse, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_Adresse),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Province, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Entreprise_Adresse_SiegeSocial_Province),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.BoitePostale, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_BoitePostal),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Cedex, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_Cedex),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CodeInseeCommune, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_CodeInseeCommune),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CodePostal, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_CodePostal),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_CodePostalBureauDistrib),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Commune, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_Commune),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_CommuneBureauDistrib),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Complement, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_Compement),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CountryId, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_CountryId),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.DepartementId, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_DepartementId),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Id, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_Id),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Adresse, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_Adresse),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Province, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Entreprise_Adresse_Correspondance_Province),
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CategorieJuridiqueCodeInsee.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CategorieRevenuId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CodeNafId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.ADate.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Denomination.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.LibelleActivite.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.MontantCapital.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.NbPartsSociales.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.NomCommercial.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.RegimeFiscalId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.TitreId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CodeCpfId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.TypeEntreprise.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Nom.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Prenom.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CodeNAFUId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.TypeAdresseCorrespondanceId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.AssocieAdresseCorrespondanceId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueCoordonnees.Email.SqlName,
                    DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFax.SqlName,
                    DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.SqlName,
                    DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephonePortable.SqlName,
                    DbDescription.DbDescription.CFGIP.VueCoordonnees.SiteWeb.SqlName,
                    SelectQueryHelper.DonneNomChampRenomme(DbDescription.DbDescription.CFGIP.VueCoordonnees.Id, ChampsRenommes.CoordonneesId),
                    DbDescription.DbDescription.CFGIP.VueTiersExport.NrIdentification.SqlName,
                    DbDescription.DbDescription.CFGIP.VueMentionsLegales.Contenu.SqlName,

                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.CategorieServiceId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.CodeActiviteId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.ComptabiliteTenueId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstBlocageAccesDossier.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstDossierDeTest.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstDossierEnRepriseBalance.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstTenuSurTortalia.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstTransferablePosteServeur.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.LibelleDossierTortalia.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.ModeTenueComptabiliteId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.MotDePasse.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeCynebexNiveauId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeDossierId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeFacturationClientId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstGestionDevise.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.QualificationRelevesBancaires.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.RelevesCaisse.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeComptabiliteClientId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.RelevesBancairesClientAutonome.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstLieElrenex.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeFacturationElectroniqueClientId.SqlName,

                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.Cle.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.CodeCDI.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.CodeServiceImpots.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.DatePassageReel.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.EstEntrepriseRelevantDGE.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.EstSoumisIS.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.NumeroDeDossier.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.OptionRegimeFiscalId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.RegimeFiscalTVACode.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.SIE.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.EstIntegrationFiscaleActive.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.PerimetreIntegrationFiscaleId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.DateEntreeGroupe.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.DateSortieGroupe.SqlName,

                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosSociales.EstTenuSurIsapaye.SqlName,

                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.AssujetissementDateDebut.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.AssujetissementDateFin.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.EstApplicationProrataDeductionTVA.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.ExigibiliteDateDebut.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.ExigibiliteDateFin.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.ExigibiliteTVAId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.InformationAssujetissementId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.JourLimiteDepot.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.OptionAssujetissementId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.OptionExigibiliteId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.OptionPeriodiciteId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.OptionRegimeDeclarationTVA.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.PeriodiciteDateDebut.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.PeriodiciteDateFin.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.PeriodiciteTVAId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.RealisationDeclarationTVAId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.RegimeDeclarationTVADateDebut.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.RegimeDeclarationTVADateFin.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.RegimeDeclarationTVAId.SqlName,
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.TypeDeclarationTVAId.SqlName,

                   DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.DureeVie.SqlName,
                   DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.DateDebutActivite.SqlName,
                   DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.DateFinActivite.SqlName,
                   DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.DateOuvertureProcedure.SqlName,
                   DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.NatureProcedureId.SqlName,
                   DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.EstPartsSocialesDemembrees.SqlName,
                   DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.DateCession.SqlName
            };
        }

        /// <summary>
        /// Rebuilds the collaborative module access of a company that uses client accounting,
        /// meaning any TypeComptaClient other than Neant. Rows are grouped by access type, and each
        /// group's modules are combined into one flag value. For example, the rows (A, M1), (A,
        /// M2), (B, M1) give [A: M1|M2] and [B: M1]. For Neant, the list is left untouched.
        /// </summary>
        private static BusinessResult CompleterInfosComptablesEntreprise(Entreprise entreprise, DataAccessCommand commande) {
            // Fills a command the caller has already cleared with its own query text and
            // parameters, and runs it on the caller's connection. The result is created here and
            // returned to the caller to merge.
            var businessResult = new BusinessResult();

            // Lecture des données COMPTA si presence.
            if (entreprise is not null && entreprise.Description is not null && entreprise.Description.InformationsComptables is not null && entreprise.Description.InformationsComptables.TypeComptaClientId != TypeComptaClient.Neant) {
                // The module list is replaced by a new empty one before reading, so a company with
                // no module rows ends up with an empty list, not null.
                entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif = new List<ParametreComptaCollaboratif>();
                string where = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueEntrepriseAccesModuleComptaCollaboratif.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseAccesModuleComptaCollaboratif.EntrepriseTiersId);
                string requeteSql = SelectQueryHelper.CreateSelectQuery(DbDescription.DbDescription.CFGIP.VueEntrepriseAccesModuleComptaCollaboratif, where, DbDescription.DbDescription.CFGIP.VueEntrepriseAccesModuleComptaCollaboratif.Module, DbDescription.DbDescription.CFGIP.VueEntrepriseAccesModuleComptaCollaboratif.TypeAcces);
                // Ordering by access type keeps rows of one type adjacent, which the grouping
                // below relies on. Without it, the rows (A, M1), (B, M1), (A, M2) would yield
                // three entries, two of them for A. The ordering applies to the stored text of the
                // type.
                requeteSql = requeteSql + string.Format(CultureInfo.InvariantCulture, " ORDER BY {0}", DbDescription.DbDescription.CFGIP.VueEntrepriseAccesModuleComptaCollaboratif.TypeAcces.SqlName);
                commande.CommandText = requeteSql;
                // Both parameters use the view's field descriptions, the same ones passed to the
                // WHERE builder above, so the names match. The caller's clearing of the command
                // makes them the only parameters.
                commande.SetParam(DbDescription.DbDescription.CFGIP.VueEntrepriseAccesModuleComptaCollaboratif.DomaineId, ServiceContext.Current.DomainId);
                commande.SetParam(DbDescription.DbDescription.CFGIP.VueEntrepriseAccesModuleComptaCollaboratif.EntrepriseTiersId, entreprise.Id);

                // The using block closes the reader before the command is reused for the next
                // company's query.
                using (DataAccessReaderResult reader = commande.ExecuteReader()) {
                    ParametreComptaCollaboratif parametreCollaboratif = new ParametreComptaCollaboratif();
                    while (reader.Read()) {
                        // Both texts are turned into enum values. A row whose access type or
                        // module does not map to a value is skipped entirely.
                        TypeAccesComptaCollaboratif? valeurCourant = EnumHelper.GetValueOfEnum<TypeAccesComptaCollaboratif>(reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseAccesModuleComptaCollaboratif.TypeAcces.Name));
                        TypeModuleComptaCollaboratif? moduleCourant = EnumHelper.GetValueOfEnum<TypeModuleComptaCollaboratif>(reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseAccesModuleComptaCollaboratif.Module.Name));
                        if (valeurCourant.HasValue && moduleCourant.HasValue) {
                            // The first valid row seeds the empty entry created before the loop.
                            // The equality test that follows then matches it, and HasFlag finds
                            // the module already there, so nothing is added twice.
                            if (!parametreCollaboratif.TypeAccesComptaCollaboratifId.HasValue) {
                                parametreCollaboratif.TypeAccesComptaCollaboratifId = valeurCourant;
                                parametreCollaboratif.TypeModuleComptaCollaboratifId = moduleCourant;
                            }


                            if (valeurCourant.Value == parametreCollaboratif.TypeAccesComptaCollaboratifId.GetValueOrDefault()) {
                                // A module already in the flags is left as is, and a new one is
                                // OR-ed in. Example: M1 followed by M2 for the same access type
                                // gives M1|M2.
                                if (parametreCollaboratif.TypeModuleComptaCollaboratifId.HasValue && !parametreCollaboratif.TypeModuleComptaCollaboratifId.Value.HasFlag(moduleCourant)) {
                                    parametreCollaboratif.TypeModuleComptaCollaboratifId = parametreCollaboratif.TypeModuleComptaCollaboratifId | moduleCourant;
                                }
                            }
                            else {
                                // A new access type closes the current entry, adds it to the list
                                // and starts a fresh entry from this row.
                                entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif.Add(parametreCollaboratif);
                                parametreCollaboratif = new ParametreComptaCollaboratif();
                                parametreCollaboratif.TypeAccesComptaCollaboratifId = valeurCourant;
                                parametreCollaboratif.TypeModuleComptaCollaboratifId = moduleCourant;
                            }
                        }
                    }

                    // After the last row, the pending entry is added if it was ever seeded. With
                    // no valid rows it never was, so the list stays empty.
                    if (parametreCollaboratif is not null && parametreCollaboratif.TypeAccesComptaCollaboratifId.HasValue && parametreCollaboratif.TypeModuleComptaCollaboratifId.HasValue) {
                        entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif.Add(parametreCollaboratif);
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Rempli une entreprise en fonction de la source de donnée.
        /// </summary>
        /// <param name="reader">La source de données.</param>
        /// <returns>Lentreprise.</returns>
        private static Entreprise RemplirEntreprise(DataAccessReaderResult reader) {
            // Maps the current reader row to a new Entreprise, using the columns of
            // RecupererChampEntreprise. Coordinates, export data and every info block are always
            // created, even when their left join found no row. The two addresses and the
            // group-integration block are created only when their data exists. A company read here
            // and saved again therefore sends every info block.
            Entreprise entreprise = new Entreprise();

            entreprise.CessationDate = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.CessationDate);
            // The tiers id is the company id; it is read again below for TiersExport.Id.
            entreprise.Id = reader.GetGuidValue(DbDescription.DbDescription.CFGIP.VueTiers.Id);
            entreprise.LieuInscriptionRCS = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.LieuInscriptionRCS);
            entreprise.LieuInscriptionRM = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.LieuInscriptionRM);
            entreprise.NrFiscal = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.NrFiscal);
            entreprise.NrNationalEmetteur = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.NrNationalEmetteur);
            entreprise.NrRCS = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.NrRCS);
            entreprise.NrRM = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.NrRM);
            entreprise.NrTvaIntracommunautaire = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.NrTvaIntracommunautaire);
            entreprise.Siren = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.Siren);
            entreprise.AssocieSignataireId = reader.GetNullableValue<Guid>(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.AssocieSignataireId);
            entreprise.Ics = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.Ics);
            entreprise.CreationDate = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.CreationDate);
            entreprise.DateInscriptionRCS = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DateInscriptionRCS);
            entreprise.DateInscriptionRM = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DateInscriptionRM);
            entreprise.MotifCreation = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.MotifCreation);
            entreprise.DateLiquidation = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DateLiquidation);

            // Coordinates come from an inner join, so every row read here has them.
            entreprise.Coordonnees = new();
            entreprise.Coordonnees.Email = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.Email);
            entreprise.Coordonnees.TelephoneFax = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFax);
            entreprise.Coordonnees.TelephoneFixe = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFixe);
            entreprise.Coordonnees.TelephonePortable = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephonePortable);
            entreprise.Coordonnees.SiteWeb = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.SiteWeb);
            // The coordinates id is read through its renamed column, because the plain Id name
            // belongs to the tiers.
            entreprise.Coordonnees.Id = reader.GetGuidValue(ChampsRenommes.CoordonneesId);

            // TiersExport is always created, even when no export row was joined.
            entreprise.TiersExport = new();
            entreprise.TiersExport.Id = reader.GetGuidValue(DbDescription.DbDescription.CFGIP.VueTiers.Id);
            entreprise.TiersExport.NrIdentification = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueTiersExport.NrIdentification);

            // Description is always created, so a company returned by the read methods never has a
            // null Description.
            entreprise.Description = new EntrepriseDescription();
            // An address object is built only when its aliased id column holds a non-empty id.
            // Otherwise AdresseSiegeSocial stays null, which the save paths treat as no address.
            if (!reader.GetNullableValue<Guid>(ChampsRenommes.Entreprise_Adresse_SiegeSocial_Id).IsNullOrEmpty()) {
                entreprise.Description.AdresseSiegeSocial = new Adresse();
                entreprise.Description.AdresseSiegeSocial.BoitePostale = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_BoitePostal);
                entreprise.Description.AdresseSiegeSocial.Cedex = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_Cedex);
                entreprise.Description.AdresseSiegeSocial.CodeInseeCommune = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_CodeInseeCommune);
                entreprise.Description.AdresseSiegeSocial.CodePostal = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_CodePostal);
                entreprise.Description.AdresseSiegeSocial.CodePostalBureauDistrib = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_CodePostalBureauDistrib);
                entreprise.Description.AdresseSiegeSocial.Commune = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_Commune);
                entreprise.Description.AdresseSiegeSocial.CommuneBureauDistrib = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_CommuneBureauDistrib);
                entreprise.Description.AdresseSiegeSocial.Complement = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_Compement);
                entreprise.Description.AdresseSiegeSocial.Departement = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_DepartementId);
                entreprise.Description.AdresseSiegeSocial.Id = reader.GetGuidValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_Id);
                entreprise.Description.AdresseSiegeSocial.LibelleAdresse = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_Adresse);
                entreprise.Description.AdresseSiegeSocial.Pays = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_CountryId);
                entreprise.Description.AdresseSiegeSocial.Province = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_SiegeSocial_Province);
            }
            // The correspondence address follows the same rule and is read through its own alias
            // columns.
            if (!reader.GetNullableValue<Guid>(ChampsRenommes.Entreprise_Adresse_Correspondance_Id).IsNullOrEmpty()) {
                entreprise.Description.AdresseCorrespondance = new Adresse();
                entreprise.Description.AdresseCorrespondance.BoitePostale = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_BoitePostal);
                entreprise.Description.AdresseCorrespondance.Cedex = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_Cedex);
                entreprise.Description.AdresseCorrespondance.CodeInseeCommune = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_CodeInseeCommune);
                entreprise.Description.AdresseCorrespondance.CodePostal = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_CodePostal);
                entreprise.Description.AdresseCorrespondance.CodePostalBureauDistrib = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_CodePostalBureauDistrib);
                entreprise.Description.AdresseCorrespondance.Commune = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_Commune);
                entreprise.Description.AdresseCorrespondance.CommuneBureauDistrib = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_CommuneBureauDistrib);
                entreprise.Description.AdresseCorrespondance.Complement = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_Compement);
                entreprise.Description.AdresseCorrespondance.Departement = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_DepartementId);
                entreprise.Description.AdresseCorrespondance.Id = reader.GetGuidValue(ChampsRenommes.Entreprise_Adresse_Correspondance_Id);
                entreprise.Description.AdresseCorrespondance.LibelleAdresse = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_Adresse);
                entreprise.Description.AdresseCorrespondance.Pays = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_CountryId);
                entreprise.Description.AdresseCorrespondance.Province = reader.GetStringValue(ChampsRenommes.Entreprise_Adresse_Correspondance_Province);
            }
            entreprise.Description.CategorieJuridique = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CategorieJuridiqueCodeInsee);
            entreprise.Description.CategorieRevenu = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CategorieRevenuId);
            entreprise.Description.CodeApe2 = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CodeNafId);

            // Read as a non-nullable date, because the description comes from an inner join and
            // every returned row has one.
            entreprise.Description.DateDescription = reader.GetValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.ADate);
            entreprise.Description.Denomination = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Denomination);
            entreprise.Description.EntrepriseId = reader.GetGuidValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId);
            entreprise.Description.LibelleActivite = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.LibelleActivite);
            entreprise.Description.MontantCapital = reader.GetNullableValue<decimal>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.MontantCapital);
            entreprise.Description.NbPartsSociales = reader.GetNullableValue<short>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.NbPartsSociales);
            entreprise.Description.NomCommercial = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.NomCommercial);
            entreprise.Description.RegimeFiscal = reader.GetNullableValue<short>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.RegimeFiscalId);
            entreprise.Description.Titre = reader.GetNullableValue<Guid>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.TitreId);
            entreprise.Description.CodeCPF = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CodeCpfId);
            // The stored text is turned back into the TypeDenomination enum, the reverse of the
            // GetDataValue sent on save.
            entreprise.Description.TypeEntreprise = EnumHelper.GetValueOfEnum<TypeDenomination>(reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.TypeEntreprise));
            entreprise.Description.Nom = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Nom);
            entreprise.Description.Prenom = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Prenom);
            entreprise.Description.CodeNAFU = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CodeNAFUId);
            // Parsed as a nullable enum, so a missing type stays null and the save paths then send
            // null for TypeAdresseCorrespondanceId.
            entreprise.Description.TypeAdresseCorrespondance = EnumHelper.GetValueOfEnum<TypeAdresseCorrespondance?>(reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.TypeAdresseCorrespondanceId));
            entreprise.Description.IdAssocieAdresseCorrespondance = reader.GetNullableValue<Guid>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.AssocieAdresseCorrespondanceId);

            // The stored legal mentions text is split back into a list with StringToList, the
            // reverse of the ListToString used on save and in the description comparison.
            entreprise.Description.MentionsLegales = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueMentionsLegales.Contenu).StringToList();

            entreprise.Description.InformationsComptables = new EntrepriseDescriptionInfosComptables();
            entreprise.Description.InformationsComptables.CategorieServiceId = reader.GetNullableValue<Guid>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.CategorieServiceId);
            entreprise.Description.InformationsComptables.CodeActiviteId = reader.GetNullableValue<Guid>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.CodeActiviteId);
            entreprise.Description.InformationsComptables.ComptabiliteTenueId = reader.GetNullableEnumValue<TypeComptabiliteTenu>( DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.ComptabiliteTenueId);
            // Booleans of the accounting view fall back to false when the column is null, for
            // instance when the left join found no accounting row.
            entreprise.Description.InformationsComptables.EstBlocageAccesDossier = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstBlocageAccesDossier, false);
            entreprise.Description.InformationsComptables.EstDossierDeTest = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstDossierDeTest, false);
            entreprise.Description.InformationsComptables.EstDossierEnRepriseBalance = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstDossierEnRepriseBalance, false);
            entreprise.Description.InformationsComptables.EstTenuSurTortalia = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstTenuSurTortalia, false);
            entreprise.Description.InformationsComptables.EstTransferablePosteServeur = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstTransferablePosteServeur, false);
            entreprise.Description.InformationsComptables.LibelleDossierTortalia = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.LibelleDossierTortalia);
            entreprise.Description.InformationsComptables.ModeTenueComptabiliteId = reader.GetNullableEnumValue<ModeTenueComptabilite>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.ModeTenueComptabiliteId);
            entreprise.Description.InformationsComptables.MotDePasse = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.MotDePasse);
            entreprise.Description.InformationsComptables.TypeCynebexNiveau = reader.GetNullableEnumValue<TypeCynebexNiveau>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeCynebexNiveauId);
            entreprise.Description.InformationsComptables.TypeFacturationClientId = reader.GetNullableEnumValue<TypeFacturationClient>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeFacturationClientId);
            entreprise.Description.InformationsComptables.TypeFacturationElectroniqueClientId = reader.GetNullableEnumValue<TypeFacturationElectroniqueClient>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeFacturationElectroniqueClientId);
            entreprise.Description.InformationsComptables.TypeDossierId = reader.GetNullableEnumValue<TypeDossier>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeDossierId);
            entreprise.Description.InformationsComptables.EstGestionDevise = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstGestionDevise, false);
            entreprise.Description.InformationsComptables.QualificationRelevesBancairesCynebex = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.QualificationRelevesBancaires, false);
            entreprise.Description.InformationsComptables.RelevesCaisse = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.RelevesCaisse, false);
            // Read with GetEnumValue rather than a nullable variant.
            // CompleterInfosComptablesEntreprise then compares this value with Neant to decide
            // whether to read modules.
            entreprise.Description.InformationsComptables.TypeComptaClientId = reader.GetEnumValue<TypeComptaClient>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeComptabiliteClientId);
            entreprise.Description.InformationsComptables.RelevesBancairesClientAutonome = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.RelevesBancairesClientAutonome, false);
            entreprise.Description.InformationsComptables.EstLieElrenex = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstLieElrenex, false);

            entreprise.Description.InformationsFiscales = new EntrepriseDescriptionInfosFiscales();
            entreprise.Description.InformationsFiscales.Cle = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.Cle);
            entreprise.Description.InformationsFiscales.CodeCDI = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.CodeCDI);
            entreprise.Description.InformationsFiscales.CodeServiceImpots = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.CodeServiceImpots);
            entreprise.Description.InformationsFiscales.DatePassageReel = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.DatePassageReel);
            entreprise.Description.InformationsFiscales.EstEntrepriseRelevantDGE = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.EstEntrepriseRelevantDGE, false);
            entreprise.Description.InformationsFiscales.EstSoumisIS = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.EstSoumisIS, false);
            entreprise.Description.InformationsFiscales.NumeroDeDossier = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.NumeroDeDossier);
            entreprise.Description.InformationsFiscales.OptionRegimeFiscalId = reader.GetNullableEnumValue<TypeChoixOption>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.OptionRegimeFiscalId);
            entreprise.Description.InformationsFiscales.RegimeFiscalTVACode = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.RegimeFiscalTVACode);
            entreprise.Description.InformationsFiscales.SIE = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.SIE);
            // Kept nullable, so null, false and true stay distinct; only true leads to the block
            // below.
            entreprise.Description.InformationsFiscales.EstIntegrationFiscaleActive = reader.GetNullableValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.EstIntegrationFiscaleActive);
            // IntegrationFiscale is created only for a true flag and stays unset for false or
            // null. This matches the save paths, which send its values only when the flag is true.
            if (entreprise.Description.InformationsFiscales.EstIntegrationFiscaleActive == true) {
                entreprise.Description.InformationsFiscales.IntegrationFiscale = new IntegrationFiscale();
                entreprise.Description.InformationsFiscales.IntegrationFiscale.PerimetreIntegrationFiscale = reader.GetNullableEnumValue<PerimetreIntegrationFiscale>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.PerimetreIntegrationFiscaleId);
                entreprise.Description.InformationsFiscales.IntegrationFiscale.DateEntree = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.DateEntreeGroupe);
                entreprise.Description.InformationsFiscales.IntegrationFiscale.DateSortie = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.DateSortieGroupe);

            }

            // The social block is always created; its flag defaults to false when no row was
            // joined.
            entreprise.Description.InformationsSociales = new EntrepriseDescriptionInfosSociales();
            entreprise.Description.InformationsSociales.EstTenuSurIsapaye = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosSociales.EstTenuSurIsapaye, false);

            entreprise.Description.InformationsTva = new EntrepriseDescriptionInfosTVA();
            entreprise.Description.InformationsTva.AssujetissementDateDebut = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.AssujetissementDateDebut);
            entreprise.Description.InformationsTva.AssujetissementDateFin = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.AssujetissementDateFin);
            entreprise.Description.InformationsTva.EstApplicationProrataDeductionTVA = reader.GetValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.EstApplicationProrataDeductionTVA, false);
            entreprise.Description.InformationsTva.ExigibiliteDateDebut = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.ExigibiliteDateDebut);
            entreprise.Description.InformationsTva.ExigibiliteDateFin = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.ExigibiliteDateFin);
            entreprise.Description.InformationsTva.ExigibiliteTVAId = reader.GetNullableEnumValue<TypeExigibiliteTVA>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.ExigibiliteTVAId);
            entreprise.Description.InformationsTva.InformationAssujetissementId = reader.GetNullableEnumValue<InformationAssujetissement>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.InformationAssujetissementId);
            entreprise.Description.InformationsTva.JourLimiteDepot = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.JourLimiteDepot);
            entreprise.Description.InformationsTva.OptionAssujetissementId = reader.GetNullableEnumValue<TypeChoixOption>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.OptionAssujetissementId);
            entreprise.Description.InformationsTva.OptionExigibiliteId = reader.GetNullableEnumValue<TypeChoixOption>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.OptionExigibiliteId);
            entreprise.Description.InformationsTva.OptionPeriodiciteId = reader.GetNullableEnumValue<TypeChoixOption>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.OptionPeriodiciteId);
            entreprise.Description.InformationsTva.OptionRegimeDeclarationTVA = reader.GetNullableEnumValue<TypeChoixOption>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.OptionRegimeDeclarationTVA);
            entreprise.Description.InformationsTva.PeriodiciteDateDebut = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.PeriodiciteDateDebut);
            entreprise.Description.InformationsTva.PeriodiciteDateFin = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.PeriodiciteDateFin);
            entreprise.Description.InformationsTva.PeriodiciteTVAId = reader.GetNullableEnumValue<PeriodiciteTVA>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.PeriodiciteTVAId);
            entreprise.Description.InformationsTva.RealisationDeclarationTVAId = reader.GetNullableEnumValue<RealisationDeclarationTVA>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.RealisationDeclarationTVAId);
            entreprise.Description.InformationsTva.RegimeDeclarationTVADateDebut = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.RegimeDeclarationTVADateDebut);
            entreprise.Description.InformationsTva.RegimeDeclarationTVADateFin = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.RegimeDeclarationTVADateFin);
            entreprise.Description.InformationsTva.RegimeDeclarationTVAId = reader.GetNullableEnumValue<RegimeDeclarationTVA>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.RegimeDeclarationTVAId);
            entreprise.Description.InformationsTva.TypeDeclarationTVAId = reader.GetNullableEnumValue<TypeDeclarationTVA>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.TypeDeclarationTVAId);

            // The legal block is always created; its values stay null when no legal row was
            // joined.
            entreprise.Description.InformationsJuridiques = new EntrepriseDescriptionInfosJuridiques();
            entreprise.Description.InformationsJuridiques.DureeVie = reader.GetNullableValue<int>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.DureeVie);
            entreprise.Description.InformationsJuridiques.DateDebutActivite = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.DateDebutActivite);
            entreprise.Description.InformationsJuridiques.DateFinActivite = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.DateFinActivite);
            entreprise.Description.InformationsJuridiques.DateOuvertureProcedure = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.DateOuvertureProcedure);
            entreprise.Description.InformationsJuridiques.NatureProcedure = reader.GetNullableEnumValue<NatureProcedure>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.NatureProcedureId);
            entreprise.Description.InformationsJuridiques.EstPartsSocialesDemembrees = reader.GetNullableValue<bool>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.EstPartsSocialesDemembrees);
            entreprise.Description.InformationsJuridiques.DateCession = reader.GetNullableValue<DateTime>(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.DateCession);

            // The returned company has no bank accounts and no module list yet; the callers add
            // both.
            return entreprise;
        }

        /// <summary>
        /// Appends every join the company read needs to the SELECT built so far. Inner joins to
        /// coordinates, the company view and its description mean a tiers missing any of them
        /// returns no row at all. The four info views, both addresses, the legal mentions and the
        /// export data are left outer joins, so a missing row there only leaves nulls. Each join
        /// also matches the domain columns of both sides.
        /// </summary>
        private static string AjouteJointureLireEntreprise(string requete) {
            // Jointure
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.InnerJoin, DbDescription.DbDescription.CFGIP.VueCoordonnees, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.DbDescription.CFGIP.VueTiers.CoordonneesId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueCoordonnees.DomaineId, DbDescription.DbDescription.CFGIP.VueCoordonnees.Id });
            // Joins the company row on the tiers id, within the same domain.
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.InnerJoin, DbDescription.DbDescription.CFGIP.VueEntrepriseV2, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.DbDescription.CFGIP.VueTiers.Id }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId });
            // Picks one description per company: the row whose date and company id equal the
            // company's DerniereDescriptionADate and DerniereDescriptionEntrepriseId, the values
            // the insert writes.
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.InnerJoin, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate, DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionEntrepriseId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.ADate, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId });
            // The info views attach to that description by its date and company id, so each info
            // row belongs to the selected description. The next four joins follow the same
            // pattern.
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftOuterJoin, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.ADate, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EntrepriseDescriptionADate, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EntrepriseDescriptionEntrepriseTiersId });
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftOuterJoin, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.ADate, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.EntrepriseDescriptionADate, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosFiscalesV2.EntrepriseDescriptionEntrepriseTiersId });
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftOuterJoin, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosSociales, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.ADate, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosSociales.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosSociales.EntrepriseDescriptionADate, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosSociales.EntrepriseDescriptionEntrepriseTiersId });
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftOuterJoin, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.ADate, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.EntrepriseDescriptionADate, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosTVA.EntrepriseDescriptionEntrepriseTiersId });
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftOuterJoin, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.ADate, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.EntrepriseDescriptionADate, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosJuridiques.EntrepriseDescriptionEntrepriseTiersId });
            // VueAdresse is joined twice under two alias names, once on the description's
            // SiegeSocialId and once on its CorrespondanceId. The renamed columns in
            // RecupererChampEntreprise read each alias separately.
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftOuterJoin, DbDescription.DbDescription.CFGIP.VueAdresse, VuesRenommes.Vue_Adresse_SiegeSocial, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.SiegeSocialId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueAdresse.DomaineId, DbDescription.DbDescription.CFGIP.VueAdresse.Id });
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftOuterJoin, DbDescription.DbDescription.CFGIP.VueAdresse, VuesRenommes.Vue_Adresse_Correspondance, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CorrespondanceId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueAdresse.DomaineId, DbDescription.DbDescription.CFGIP.VueAdresse.Id });
            // Legal mentions and export data are joined on the company id, not on the description,
            // so they do not depend on the description date.
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftOuterJoin, DbDescription.DbDescription.CFGIP.VueMentionsLegales, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueMentionsLegales.DomaineId, DbDescription.DbDescription.CFGIP.VueMentionsLegales.EntrepriseTiersId });
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftOuterJoin, DbDescription.DbDescription.CFGIP.VueTiersExport, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueTiersExport.DomaineId, DbDescription.DbDescription.CFGIP.VueTiersExport.TiersId });
            return requete;
        }

        private static string AjouteJointureLireListeEntreprise(string requete) {
            // Jointure
            requete = AjouteJointureLireEntreprise(requete);
            // jointure avec la liste d'id
            requete = requete + string.Format(CultureInfo.InvariantCulture, " INNER JOIN @ListeIdEntreprise [l] ON {0}= [l].[DomainId] AND {1} = [l].[Value] ", DbDescription.DbDescription.CFGIP.VueTiers.DomaineId.SqlName, DbDescription.DbDescription.CFGIP.VueTiers.Id.SqlName); 

            // The join text ends with a space, so the WHERE clause the caller adds stays separated
            // from it.
            return requete;
        }

        /// <summary>
        /// Définit les infos de correspondance en fonction de l'adresse du siège.
        /// </summary>
        /// <param name="entreprise">L'entreprise.</param>
        private static void AlimenterInfosAdresseCorrespondance(Entreprise entreprise) {
            // Acts only when the correspondence type is IdemAdrSiegeSocial; a null type never
            // matches. The correspondence address then becomes a copy of the head-office address.
            // The copy keeps the existing correspondence id, or gets a new Guid when there is
            // none, so it takes the head-office id only if the two ids were already equal.
            if(entreprise.Description.TypeAdresseCorrespondance == TypeAdresseCorrespondance.IdemAdrSiegeSocial) {
                Guid idAdresse;
                if(entreprise.Description.AdresseCorrespondance is not null && !entreprise.Description.AdresseCorrespondance.Id.IsNullOrEmpty()) {
                    idAdresse = entreprise.Description.AdresseCorrespondance.Id;
                }
                else {
                    // A new id is needed only when no correspondence address id exists yet. It is
                    // discarded when there is no head-office address.
                    idAdresse = Guid.NewGuid();
                }

                // Without a head-office address nothing changes, and any existing correspondence
                // address is kept as it was.
                if(entreprise.Description.AdresseSiegeSocial is not null) {
                    // The copy gets the correspondence id straight away, so the save paths see a
                    // correspondence address with a non-empty id.
                    var adresse = entreprise.Description.AdresseSiegeSocial.DeepCopy();
                    adresse.Id = idAdresse;
                    entreprise.Description.AdresseCorrespondance = adresse;
                }
            }
        }

        /// <summary>
        /// Charges list of id of companies visible by comptaclient.
        /// The companies returned are companies kept on Tortalia with types: comptaisanet or comptaisanet synchronisation.
        /// </summary>
        /// <returns>List of key of companies visible.</returns>
        public static BusinessResult<List<Guid>> ChargerListeEntrepriseCollaboratifId() {
            // Returns the ids of companies in the current domain whose accounting row has
            // EstTenuSurTortalia set and whose client accounting type passes the filter in
            // ConstruireRequeteChargerListeEntrepriseCollaboratifId. It opens its own session, and
            // the list starts empty, so no match gives an empty list.
            BusinessResult<List<Guid>> resultat = new BusinessResult<List<Guid>>();
            resultat.Value = new List<Guid>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat)) {
                // Construction de la requête.
                string requete = ConstruireRequeteChargerListeEntrepriseCollaboratifId();

                // Execution de la commande.
                using (var commande = session.CreateSqlCommand(requete)) {
                    // The query has two domain conditions, one per joined view, and each needs its
                    // own parameter, even though both carry the same domain id.
                    commande.SetParam(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId.ParameterName, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.DomaineId.ParameterName, ServiceContext.Current.DomainId);
                    // The flag column is compared with a byte: Convert.ToByte(true) gives 1.
                    commande.SetParam(DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstTenuSurTortalia.ParameterName, Convert.ToByte(true));

                    // Lecture des données.
                    using (DataAccessReaderResult reader = commande.ExecuteReader()) {
                        while (reader.Read()) {
                            // The id is read by the TiersId column name, the single column
                            // selected.
                            resultat.Value.Add(reader.GetValue<Guid>(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name));
                        }
                    }
                }

                if (resultat.IsSuccess) {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Builds the SQL for ChargerListeEntrepriseCollaboratifId. It selects TiersId from the
        /// company view and inner joins the accounting view on domain and company id. It then
        /// filters on both domains, the EstTenuSurTortalia flag and the client accounting type. The
        /// join uses the company id only, not a description date.
        /// </summary>
        private static string ConstruireRequeteChargerListeEntrepriseCollaboratifId() {
            // Select.
            string requete = SelectQueryHelper.CreateSelectQuery(DbDescription.DbDescription.CFGIP.VueEntrepriseV2, DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId);

            // Jointure.
            requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.InnerJoin, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId }, new List<DataAccessFieldDescription>() { DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EntrepriseDescriptionEntrepriseTiersId });

            // Filtre.
            var where = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EstTenuSurTortalia);
            where = where + string.Format(CultureInfo.InvariantCulture, " AND {0} in ('{1}', '{2}')", DbDescription.DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeComptabiliteClientId.SqlName, TypeComptaClient.CynebexCompta.GetNumericValue(), TypeComptaClient.CynebexCompta.GetNumericValue());
            // The type filter is appended after the three parameter conditions. The numeric value
            // of TypeComptaClient.CynebexCompta is formatted into the IN list as quoted literals
            // rather than passed as a parameter.
            requete = requete + where;

            return requete;
        }
        /// <summary>
        /// Supprimes les lien d'association en tant que signataire
        /// </summary>
        /// <param name="tiersId">Le tiersId.</param>
        /// <param name="idAssocie">L'id de l'associé.</param>
        /// <param name="connexion">La connexion.</param>
        internal static BusinessResult SuppressionLienAssocieSignataire(Guid tiersId, Guid? idAssocie, ConnectBase connexion) {
            // Calls CFGIP.LienAssocieSignataireSupprimer with the domain, the company's tiers id
            // and the associate id; the associate id may be null and is sent as given. Parameter
            // names come from the Entreprise table description. The session uses the caller's
            // connection and completes only on success.
            BusinessResult resultat = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat)) {
                using (DataAccessCommand commande = session.CreateStoredProcCommand("CFGIP.LienAssocieSignataireSupprimer")) {
                    commande.SetParam(DbDescription.DbDescription.CFGIP.Entreprise.DomaineId.Name, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.DbDescription.CFGIP.Entreprise.TiersId.Name, tiersId);
                    commande.SetParam(DbDescription.DbDescription.CFGIP.Entreprise.AssocieSignataireId.Name, idAssocie);
                    commande.ExecuteNonQuery();
                }

                if (resultat.IsSuccess) {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Change le signataire (dans le cas d'un associé) ou le lien (dans le cas d'une fusion d'associé).
        /// Pas de changement (mais pas d'erreur) si l'entreprise n'était pas liée
        /// </summary>
        /// <param name="tiersId">Le tiersId.</param>
        /// <param name="idAssocie">L'id du nouveau signataire.</param>
        /// <param name="connexion">La connexion.</param>
        internal static BusinessResult ModifierLienAssocieSignataire(Guid tiersId, Guid? idAssocie, ConnectBase connexion) {
            // Calls CFGIP.LienAssocieSignataireModifier for one company. When idAssocie is null or
            // an empty Guid, the signatory parameter is set explicitly to DBNull.Value, so
            // Guid.Empty is never sent as a signatory; otherwise the id is sent.
            BusinessResult resultat = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat)) {
                using (DataAccessCommand commande = session.CreateStoredProcCommand("CFGIP.LienAssocieSignataireModifier")) {
                    commande.SetParam(DbDescription.DbDescription.CFGIP.Entreprise.DomaineId.Name, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.DbDescription.CFGIP.Entreprise.TiersId.Name, tiersId);
                    if (idAssocie.IsNullOrEmpty()) {
                        commande.SetParam(DbDescription.DbDescription.CFGIP.Entreprise.AssocieSignataireId.Name, DBNull.Value);
                    }
                    else {
                        commande.SetParam(DbDescription.DbDescription.CFGIP.Entreprise.AssocieSignataireId.Name, idAssocie);
                    }

                    commande.ExecuteNonQuery();
                }

                if (resultat.IsSuccess) {
                    session.Complete();
                }
            }

            return resultat;

        }

        internal static BusinessResult RemplaceAssocieSignataire(ConnectBase connexion, Guid idAncienAssocie, Guid? idNouvelAssocie) {
            BusinessResult resultat = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat)) {
                using (DataAccessCommand commande = session.CreateStoredProcCommand("CFGIP.LienAssocieSignataireRemplacer")) {
                    commande.SetParam(DbDescription.DbDescription.CFGIP.Entreprise.DomaineId.Name, ServiceContext.Current.DomainId);
                    commande.SetParam("@AssocieFusion", idNouvelAssocie);
                    commande.SetParam("@AssocieSupprime", idAncienAssocie);
                    commande.ExecuteNonQuery();
                }

                if (resultat.IsSuccess) {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Constantes pour les enregistrements d'infos.
        /// </summary>
        private static class EnregistrementDescriptionInfos {
            /// <summary>
            /// String names for the five info-block flags, one each for the accounting, tax,
            /// social, VAT and legal blocks.
            /// </summary>
            public const string EnregistrementInfosComptables = "EnregistrementInfosComptables";
            public const string EnregistrementInfosFiscales = "EnregistrementInfosFiscales";
            public const string EnregistrementInfosSociales = "EnregistrementInfosSociales";
            public const string EnregistrementInfosTVA = "EnregistrementInfosTVA";
            public const string EnregistrementInfosJuridique = "EnregistrementInfosJuridiques";
        }
    }
}
