using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using System.Reflection;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Créateur de définition de paramètre de synchro de donnée comptabilité
    /// </summary>
    public static class GestionnaireDefinitionEchangeRules
    {
        #region Synchro Envoi

        /// <summary>
        /// Methode appelée depuis la boite de dialogue de paramétrage de la synchro des données de comptabilité générale.
        /// Donner la définition d'échange selon les paramètres du dossier et le fournisseur de donnée.
        /// </summary>
        /// <remarks>
        /// Si le fournisseur contient un chargeur de paramètre</remarks>
        /// <param name="contexte">Exercice en cours de visualisation du dossier</param>
        /// <param name="fournisseur">Fournisseur de donnée de l'appelant</param>
        /// <param name="dossier">Dossier comptable en cours de visualisation</param>
        /// <param name="estClotureADeclencher">Indique s'il faut rajouter des informations de clôture dans le fichier créé.</param>
        /// <returns>Une définition d'échange préremplie selon les paramètres définis dans la progiciel, le contexte et le fournisseur.</returns>
        public static BusinessResult<DefinitionFormatV13EchangePrest> DonnerDefinitionSynchroEnvoi(ContexteSynchroDonneesCompta contexte, IFournisseurDonneesDefinitionEchange fournisseur, Dossier dossier, bool estClotureADeclencher)
        {
            BusinessResult<DefinitionFormatV13EchangePrest> resultat = InternalInitialiserDefinitionSynchroEnvoi(contexte, dossier, fournisseur);
            if (resultat.IsSuccess && resultat.Value != null)
            {
                // La base est une base collaborative, c'est la comptabilité de l'EC
                if (contexte.EstBaseCollaborative)
                {
                    // On a collaborative base no year-end close is ever prepared: only the open
                    // years are loaded, so estClotureADeclencher is ignored on this branch.
                    resultat.Merge(InitialiserDefinitionEnvoiSynchroDepuisCollaboratif(resultat.Value, fournisseur));
                }
                else
                {
                    // C'est la comptabilité du CGA
                    resultat.Merge(InitialiserDefinitionEnvoiSynchroDepuisCompta(resultat.Value, fournisseur, estClotureADeclencher));
                }

                // Partie Declaration TVA
                resultat.Merge(CompleterDefinitionEnvoiPartieTVA(resultat.Value, (contexte.Filtre == null || contexte.Filtre.EstDeclarationTVA), fournisseur));

                // Partie tableau de bord
                CompleterDefinitionPourTableauxDeBordSiCloture(contexte, resultat.Value);

                // Partie Tiers
                CompleterDefinitionPourTiersSiCloture(contexte, resultat.Value);

                // Partie situation
                resultat.Merge(CompleterDefinitionEnvoiPartieSituation(resultat.Value, fournisseur));

                // Définition en fonction du mode
                GestionnaireDefinitionEchangeRules.CompleterDefinitionEnvoiSelonModeEchange(resultat.Value, contexte);
            }

            return resultat;
        }

        /// <summary>
        /// Ajouter des informations de clôture si nécessaire
        /// </summary>
        /// <param name="contexte">contexte du dossier pour la synchro</param>
        /// <param name="definition">Mesure à compléter</param>
        private static void CompleterDefinitionPourTableauxDeBordSiCloture(ContexteSynchroDonneesCompta contexte, DefinitionFormatV13EchangePrest definition)
        {
            // Same test as in the initialisation, plus a forced selection when close parameters
            // are sent.
            definition.EstTableauxActiviteSelectionne = (definition.ServicesCollaboratifs != null && definition.ServicesCollaboratifs.EstServiceCollaboratifConsultationActif && contexte.Filtre != null && contexte.Filtre.EstTabActivite) || definition.EnvoyerParamCloture;
        }

        /// <summary>
        /// Ajouter des informations de clôture si nécessaire
        /// </summary>
        /// <param name="contexte">contexte du dossier pour la synchro</param>
        /// <param name="definition">Mesure à compléter</param>
        private static void CompleterDefinitionPourTiersSiCloture(ContexteSynchroDonneesCompta contexte, DefinitionFormatV13EchangePrest definition)
        {
            // Same test as in the initialisation, plus a forced selection when close parameters
            // are sent.
            definition.EstTiersSelectionne = (definition.ServicesCollaboratifs != null && definition.ServicesCollaboratifs.EstServiceCollaboratifReglementsFournisseursActif && contexte.Filtre != null && contexte.Filtre.EstRgltFournisseurTiers) || definition.EnvoyerParamCloture;
        }

        /// <summary>
        /// Donner la définition d'échange selon les paramètres du dossier et le fournisseur de donnée dans le cas où ce n'est pas une clotûre à déclencher
        /// </summary>
        /// <remarks>
        /// Si le fournisseur contient un chargeur de paramètre</remarks>
        /// <param name="contexte">Exercice en cours de visualisation du dossier</param>
        /// <param name="fournisseur">Fournisseur de donnée de l'appelant</param>
        /// <param name="dossier">Dossier comptable en cours de visualisation</param>
        /// <param name="estClotureADeclencher">Indique s'il faut rajouter des informations de clôture dans le fichier créé.</param>
        public static BusinessResult<DefinitionFormatV13EchangePrest> DonnerDefinitionComplementaireSynchroEnvoi(ContexteSynchroDonneesCompta contexte, IFournisseurDonneesDefinitionEchange fournisseur, Dossier dossier, bool estClotureADeclencher)
        {
            BusinessResult<DefinitionFormatV13EchangePrest> resultat = new BusinessResult<DefinitionFormatV13EchangePrest>();
            // When no close is requested the result is returned with a null Value and no error.
            if (estClotureADeclencher)
            {
                BusinessResult<List<Exercice>> result = fournisseur.DonnerListeExerciceOuvert(contexte.DossierId);
                resultat.Merge(result);
                // At least two open years are required; with zero or one nothing is built and
                // Value stays null.
                if (result.IsSuccess && result.Value != null && result.Value.HasMoreOneElement())
                {
                    BusinessResult<DefinitionFormatV13EchangePrest> definitionor = InternalInitialiserDefinitionSynchroEnvoi(contexte, dossier, fournisseur);
                    resultat.Merge(definitionor);
                    if (definitionor.IsSuccess && definitionor.Value != null)
                    {
                        resultat.Value = definitionor.Value;
                        // On a au moins deux exercices ouverts
                        Exercice exercice = result.Value.Last(); // Permet de prendre le dernier de la liste en ignorant la longueur
                        resultat.Value.CodeExercice1 = exercice.Code;
                        resultat.Value.DateDebutExercice1 = exercice.DtDeb;
                        resultat.Value.DateFinExercice1 = exercice.DtFin;
                        resultat.Value.Exercice1Id = exercice.Id;
                        resultat.Value.EstExercice2Selectionne = false;
                        resultat.Value.EnvoyerParamCloture = false;

                        // Partie Declaration TVA
                        resultat.Merge(CompleterDefinitionEnvoiPartieTVA(resultat.Value, true, fournisseur));

                        // Partie situation
                        resultat.Merge(CompleterDefinitionEnvoiPartieSituation(resultat.Value, fournisseur));
                    }
                }
            }
            return resultat;
        }


        /// <summary>
        /// Remplir la définition pour un échange en envoi pour la synchro
        /// </summary>
        /// <param name="definitionACompleter">definition à compléter</param>
        /// <param name="fournisseur">fournisseur de donnée</param>
        /// <param name="estClotureADeclencher">Clôture à déclencher</param>
        /// <returns>Le résultat</returns>
        private static BusinessResult InitialiserDefinitionEnvoiSynchroDepuisCompta(DefinitionFormatV13EchangePrest definitionACompleter, IFournisseurDonneesDefinitionEchange fournisseur, bool estClotureADeclencher)
        {
            BusinessResult resultat = new BusinessResult();
            if (estClotureADeclencher)
            {
                // Only the last closed year is used; if none exists, Exercice1Id stays empty and
                // the else branch below cancels the close.
                BusinessResult<Exercice> result = fournisseur.DonnerDernierExerciceClos(definitionACompleter.DossierId);
                resultat.Merge(result);
                if (result.IsSuccess && result.Value != null)
                {
                    definitionACompleter.EnvoyerParamCloture = true;
                    definitionACompleter.CodeExercice1 = result.Value.Code;
                    definitionACompleter.DateDebutExercice1 = result.Value.DtDeb;
                    definitionACompleter.DateFinExercice1 = result.Value.DtFin;
                    definitionACompleter.Exercice1Id = result.Value.Id;
                    // The closed year's entries are to be deleted on the receiving side before
                    // they are integrated again.
                    definitionACompleter.EstSuppressionEcrituresExercice1Demandee = true;
                }
            }

            // Exercice1Id is set only when the closed year was found just above, so this branch
            // means a close is under way. Year 2 is then the first open year.
            if (!GuidHelper.IsNullOrEmpty(definitionACompleter.Exercice1Id))
            {
                BusinessResult<Exercice> result = fournisseur.DonnerPremierExerciceOuvert(definitionACompleter.DossierId);
                resultat.Merge(result);
                if (result.IsSuccess && result.Value != null)
                {
                    definitionACompleter.CodeExercice2 = result.Value.Code;
                    definitionACompleter.DateDebutExercice2 = new Nullable<DateTime>(result.Value.DtDeb);
                    definitionACompleter.DateFinExercice2 = new Nullable<DateTime>(result.Value.DtFin);
                    definitionACompleter.Exercice2Id = new Nullable<Guid>(result.Value.Id);
                    definitionACompleter.EstExercice2Selectionne = true;
                }
            }
            else
            {
                // Forcer à ne pas clôturer si pas d'exercice clos
                definitionACompleter.EnvoyerParamCloture = false;

                resultat.Merge(AlimenterDefinitionExosOuverts(definitionACompleter, fournisseur));
            }

            return resultat;
        }

        /// <summary>
        /// Remplir la définition pour un échange de synchro en envoi depuis une base collaborative
        /// </summary>
        /// <param name="definitionACompleter">definition à compléter</param>
        /// <param name="fournisseur">fournisseur de donnée</param>
        /// <returns>Le résultat</returns>
        private static BusinessResult InitialiserDefinitionEnvoiSynchroDepuisCollaboratif(DefinitionFormatV13EchangePrest definitionACompleter, IFournisseurDonneesDefinitionEchange fournisseur)
        {
            return AlimenterDefinitionExosOuverts(definitionACompleter, fournisseur);
        }

        /// <summary>
        /// Donner la définition d'échange de synchro en envoi selon les paramètres du dossier et le fournisseur de donnée
        /// </summary>
        /// <param name="contexte">Contexte de la synchro des données comptable</param>
        /// <param name="dossier">Dossier </param>
        /// <param name="fournisseur">Le fournisseur</param>
        private static BusinessResult<DefinitionFormatV13EchangePrest> InternalInitialiserDefinitionSynchroEnvoi(ContexteSynchroDonneesCompta contexte, Dossier dossier, IFournisseurDonneesDefinitionEchange fournisseur)
        {
            // Throws before anything is built when the folder has no parameters; the reception
            // path instead falls back to defaults.
            Requires.NotNull(dossier.DossierParam, "DossierParam");
            BusinessResult<DefinitionFormatV13EchangePrest> resultat = new BusinessResult<DefinitionFormatV13EchangePrest>();
            // Initialisation des éléments
            resultat.Value = new DefinitionFormatV13EchangePrest
            {
                EstSynchro = true,
                DomaineId = contexte.DomaineId,
                DossierId = contexte.DossierId,
                EntrepriseId = new Nullable<Guid>(contexte.EntrepriseId),
                EstVersionPrestataire = !contexte.EstBaseCollaborative,
                CodeDeviseCourante = contexte.CodeDeviseParDefaut,
                // Caractérique du dossier
                TailleNumeroCompte = Convert.ToInt16(dossier.DossierParam.LongueurCompte),
                TailleRadicalTiers = Convert.ToInt16(dossier.DossierParam.NbCaracRadicalTiers),
                EstDossierGC = DossierRules.EstDossierGC(dossier),
                EstDossierEtalon = dossier.EstEtalon,
                CodeDossier = dossier.Code,
                DateDerniereSynchro = contexte.DateDerniereSynchro,
                EstBaseCollaborative = contexte.EstBaseCollaborative,
                EstModelesEcrituresSelectionne = true,
                EstDeclarationsTvaSelectionne = false,
                EstEchangeAvecV1260 = false,
                EstSituationsSelectionne = false,
                EstParametrageAnalytiqueSelectionne = true,
                EstEcrituresSelectionne = true,
                VerrouillageMvtExo1 = false,
                VerrouillageMvtExo2 = false,
                EstSuppressionEcrituresExercice1Demandee = false,
                EstSuppressionEcrituresExercice2Demandee = false,
                EstSuppressionPrealableEcritureExo1Coche = false,
                EstSuppressionPrealableEcritureExo2Coche = false,
                EstRecuperationEcriANouveauExtournesExo1Coche = false,
                EstRecuperationEcriANouveauExtournesExo2Coche = false,
                EstAvecLettrageSelectionne = true,
                EstAvecPointageSelectionne = TypePointageTransfere.PointageTransfere,
                EstStocksSelectionne = false,
                EstEmpruntsSelectionne = false,
                EstContratsSelectionne = false,
                EstRevisionDemande = false,
                EstImmobilisationsSelectionne = false,
                EstApprovisionnementsSelectionne = false,
                EstVisaModuleContratPresent = false,
                EstVisaModuleEmpruntPresent = false,
                VersionFichier = new Version(CstEchangePrest.VersionFichier),
                EstAffectationAnalytiqueEcritureSelectionnee = true,
                EstDocumentsAssociesSelectionne = false,
                EnvoyerParamCloture = false,
                LibelleDossier = String.Empty,
                ListeJournalIdFonctionnelRecu = new List<String>(),
                ListeSituationsSelectionnees = new List<SituationEchangesPrest>(),
                InfoEchangeBramerio = new BramerioInfoSauvegarde(),
                CodeClasseTVADeclaration = DonneesParametreesTVARules.CstCodeClasseTVADeclaration,
                EstEchangeWWZ = false,
                CollaborateurId = contexte.CollaborateurId ?? Guid.Empty
            };

            // The folder scope id is read before it is copied into the origin field, so the origin
            // keeps the scope found at initialisation.
            resultat.Merge(CompleterDefinitionPerimetresIds(resultat.Value, fournisseur));
            resultat.Value.PerimetreDossierIdOrigine = resultat.Value.PerimetreDossierId;

            BusinessResult<CO_PrefGenerale> syntheseResult = fournisseur.ChargerSynthesePreferenceValeur(contexte.DossierId);
            resultat.Merge(syntheseResult);
            if (syntheseResult.IsSuccess && syntheseResult.Value != null)
            {
                // A null preference leaves GereGestion at its default.
                if (syntheseResult.Value.JnlGestion != null)
                {
                    resultat.Value.GereGestion = (Boolean)syntheseResult.Value.JnlGestion;
                }
            }

            resultat.Value.ListeSituationId = new List<Guid>();
            resultat.Value.ListeDeclarationTvaSelectionnees = new List<DeclarationTVAEchangesPrest>();
            // Journals are loaded for the last open year only; if no open year is found
            // ListeJournalId stays empty but is never null.
            BusinessResult<Exercice> resultExo = fournisseur.DonnerDernierExerciceOuvert(contexte.DossierId);
            resultat.Merge(resultExo);
            resultat.Value.ListeJournalId = new List<Guid>();
            if (resultExo.IsSuccess && resultExo.Value != null)
            {
                BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal>> resultatJService = fournisseur.ChargerListeJournal(contexte.DomaineId, contexte.DossierId, resultExo.Value.Id);
                resultat.Merge(resultatJService);
                if (resultatJService.IsSuccess && !resultatJService.Value.IsNullOrEmpty())
                {
                    foreach (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal journal in resultatJService.Value)
                    {
                        resultat.Value.ListeJournalId.Add(journal.Id);
                    }
                }
            }

            // Initialiser les informations des services collaboratifs
            BusinessResult<DossierClientCollaboratif> serviceCollaboratif = fournisseur.DonnerDossierClientCollaboratif(contexte.EntrepriseId);
            resultat.Merge(serviceCollaboratif);
            // Tests the accumulated result: any earlier failure leaves ServicesCollaboratifs null,
            // which turns off every collaborative selection below.
            if (resultat.IsSuccess)
            {
                resultat.Value.ServicesCollaboratifs = EchangesRules.InitialiserDescriptionServicesCollaboratifs(serviceCollaboratif.Value);
            }

            // A service is selected only when it is active for the client and the filter asks for
            // it; a null filter selects nothing.
            resultat.Value.EstTableauxActiviteSelectionne = (resultat.Value.ServicesCollaboratifs != null && resultat.Value.ServicesCollaboratifs.EstServiceCollaboratifConsultationActif && contexte.Filtre != null && contexte.Filtre.EstTabActivite);

            resultat.Value.EstTiersSelectionne = (resultat.Value.ServicesCollaboratifs != null && resultat.Value.ServicesCollaboratifs.EstServiceCollaboratifReglementsFournisseursActif && contexte.Filtre != null && contexte.Filtre.EstRgltFournisseurTiers);

            return resultat;
        }

        /// <summary>
        /// Remplir la définition d'envoi pour la partie TVA à synchroniser selon les paramètres de synchro demandée.
        /// </summary>
        /// <param name="definition">La définition à remplir</param>
        /// <param name="estDeclDemandee">Indique si on synchronise les déclarations</param>
        /// <param name="fournisseur">Fournisseur de données comptables utilisé</param>
        /// <returns>Le résultat de l'opération</returns>
        private static BusinessResult CompleterDefinitionEnvoiPartieTVA(DefinitionFormatV13EchangePrest definition, Boolean estDeclDemandee, IFournisseurDonneesDefinitionEchange fournisseur)
        {
            BusinessResult result = new BusinessResult();
            // Partie Declaration TVA
            if ((definition.ServicesCollaboratifs != null && definition.ServicesCollaboratifs.EstServiceCollaboratifDeclarationTVAActif && estDeclDemandee) || definition.EnvoyerParamCloture)
            {
                // Builds the parameter-file header before the returns are loaded; it reads
                // EntrepriseId.Value, so EntrepriseId must be set.
                CompleterEnvoiDefinitionPourDonneesParametrees(definition);
                var declResult = fournisseur.ChargerListeDeclarationTVAExercice(definition.DossierId, definition.Exercice1Id, definition.Exercice2Id, NiveauContenuDeclarationTVA.PourSelectionSynchro);
                result.Merge(declResult);
                if (declResult.IsSuccess && declResult.Value != null && declResult.Value.HasElement())
                {
                    definition.EstDeclarationsTvaSelectionne = true;
                    // Returns are added oldest first by declaration date; reception sorts them
                    // newest first.
                    foreach (DeclarationTVA decl in declResult.Value.OrderBy(decl => decl.DateDeclaration).ToList())
                    {
                        definition.ListeDeclarationTvaSelectionnees.Add(ConstruireDeclarationTVAEchangesPrest(decl));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Remplir la définition d'envoi pour la partie Situation à synchroniser
        /// </summary>
        /// <param name="definition">La définition à remplir</param>
        /// <param name="fournisseur">Fournisseur de données comptables utilisé</param>
        /// <returns>Le résultat de l'opération</returns>
        private static BusinessResult CompleterDefinitionEnvoiPartieSituation(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesDefinitionEchange fournisseur)
        {
            BusinessResult result = new BusinessResult();
            // Partie situation
            BusinessResult<List<Guid>> situationResult = fournisseur.ChargerListeSituationId(definition.DossierId, definition.Exercice1Id, definition.Exercice2Id);
            result.Merge(situationResult);

            if (situationResult.IsSuccess && !situationResult.Value.IsNullOrEmpty())
            {
                definition.EstSituationsSelectionne = true;
                // AddRange relies on ListeSituationId having been created during initialisation.
                definition.ListeSituationId.AddRange(situationResult.Value);
            }
            return result;
        }

        private static void CompleterDefinitionEnvoiSelonModeEchange(DefinitionFormatV13EchangePrest definition, ContexteSynchroDonneesCompta contexte)
        {
            // Incremental or full filtering applies only to an ordinary send: a close or VAT
            // returns keep the full years, and a null filter leaves everything as it is.
            if (!definition.EnvoyerParamCloture && !definition.EstDeclarationsTvaSelectionne && contexte.Filtre != null)
            {
                switch (contexte.Filtre.Mode)
                {
                    case ModeEchangeSynchro.Differentiel:
                        // Incremental mode sends everything changed since the last
                        // synchronisation, up to the SQL maximum date, so the end is open.
                        definition.DateDebutFiltre = contexte.DateDerniereSynchro;
                        definition.DateFinFiltre = new Nullable<DateTime>(DateHelper.SqlMaxValue);
                        break;
                    case ModeEchangeSynchro.Complet:
                        // Full mode asks the receiver to delete the years' entries first; year 2
                        // is included only when it was set.
                        definition.EstSuppressionEcrituresExercice1Demandee = true;
                        if (!GuidHelper.IsNullOrEmpty(definition.Exercice2Id))
                        {
                            definition.EstSuppressionEcrituresExercice2Demandee = true;
                        }
                        break;
                    case ModeEchangeSynchro.Iteratif:
                        break;

                }
            }
        }
        #endregion

        #region Synchro Reception

        /// <summary>
        /// Donner la définition d'échange selon les paramètres du dossier et le fournisseur de donnée
        /// </summary>
        /// <param name="contexte">Contexte de la synchro des données comptable</param>
        /// <param name="infosEntete">Entête du fichier reçu</param>
        /// <param name="dossier">Dossier à synchroniser</param>
        /// <param name="listeModule">des modules du progiciel</param>
        /// <param name="repertoireTemporaire">Repertoire temporaire de décompression</param>
        /// <param name="fournisseur">Le fournisseur de données</param>
        /// <returns>Le résultat de l'operation</returns>
        public static BusinessResult<DefinitionFormatV13EchangePrest> DonnerDefinitionSynchroReception(ContexteSynchroDonneesCompta contexte, InfosEnteteFichierWWZ infosEntete, Dossier dossier, ModuleCollection listeModule, String repertoireTemporaire, IFournisseurDonneesDefinitionEchange fournisseur)
        {
            BusinessResult<DefinitionFormatV13EchangePrest> result = new BusinessResult<DefinitionFormatV13EchangePrest>();
            // The temporary directory must already contain the unpacked exchange, because the
            // container root is read from it.
            Lanlavik.Data.Package.ContainerRootDescription conteneur = GestionnaireFichierEnteteEchangeRules.DeserialiserContainerRoot(new DirectoryInfo(repertoireTemporaire));
            result.Value = GestionnaireFichierEnteteEchangeRules.DonnerDefinitionDepuisInfosReception(conteneur, infosEntete, listeModule);
            result.Merge(CompleterDefinitionSynchroReception(contexte, result.Value, dossier, infosEntete, fournisseur));
            return result;
        }

        /// <summary>
        /// Completer la definition d'échange selon les paramètres du dossier et le fournisseur de donnée
        /// </summary>
        /// <param name="definition">Définition d'échange à completer</param>
        /// <param name="dossier">Dossier à synchroniser</param>
        /// <param name="infosEntete">Infromations sur le fichier complet zip de l'échange</param>
        /// <param name="contexte">Contexte de la synchro des données comptable</param>
        /// <param name="fournisseur">Le fournisseur de données</param>
        /// <returns>Le résultat de l'operation</returns>
        private static BusinessResult CompleterDefinitionSynchroReception(ContexteSynchroDonneesCompta contexte, DefinitionFormatV13EchangePrest definition, Dossier dossier, InfosEnteteFichierWWZ infosEntete, IFournisseurDonneesDefinitionEchange fournisseur)
        {
            BusinessResult result = new BusinessResult();
            definition.EstSynchro = true;
            definition.DomaineId = contexte.DomaineId;
            definition.DossierId = contexte.DossierId;
            definition.EntrepriseId = new Nullable<System.Guid>(contexte.EntrepriseId);
            definition.CodeDeviseCourante = contexte.CodeDeviseParDefaut;
            definition.CodeDossier = dossier.Code;
            // With no folder parameters the account length is 0 and the root length takes the
            // folder default.
            definition.TailleNumeroCompte = dossier.DossierParam == null ? (Int16)0 : ((Int16)dossier.DossierParam.LongueurCompte);
            definition.TailleRadicalTiers = dossier.DossierParam == null ? (Int16)DossierRules.TailleRadicalTiersParDefaut : ((Int16)dossier.DossierParam.NbCaracRadicalTiers);
            definition.EstDossierGC = DossierRules.EstDossierGC(dossier);
            definition.EstDossierEtalon = dossier.EstEtalon;
            definition.EstBaseCollaborative = contexte.EstBaseCollaborative;
            definition.EstVersionPrestataire = !contexte.EstBaseCollaborative;
            definition.VersionGeneration = new Version(infosEntete.VersionGeneration);
            definition.VersionFichier = new Version(infosEntete.VersionFichier);
            definition.EstEchangeAvecV1260 = false;
            definition.EstEchangeWWZ = true;
            definition.EstForceeIntegrationEcritureExercice1Demandee = true;
            definition.EstForceeIntegrationEcritureExercice2Demandee = true;
            // Received returns are ordered newest first by declaration date.
            definition.ListeDeclarationTvaSelectionnees = infosEntete.ListeDeclTVARecues.OrderByDescending(decl => decl.DateDeclaration).ToList();
            definition.ListeSituationsSelectionnees = infosEntete.ListeSituationsRecues;
            definition.TypeDonneesEmprunts = ModeMajModule.MiseAJour;
            definition.TypeDonneesContrats = ModeMajModule.MiseAJour;
            definition.EstRecuperationEcriANouveauExtournesExo1Coche = true;
            definition.EstRecuperationEcriANouveauExtournesExo2Coche = true;
            definition.TypeSelectionJournaux = TypeSelectionJournaux.Fonctionnel;
            definition.CodeClasseTVADeclaration = DonneesParametreesTVARules.CstCodeClasseTVADeclaration;
            definition.TailleCompteFichier = infosEntete.TailleCompte;
            // Must come before EnvoyerParamCloture is reset below: the close flag received in the
            // file decides whether year 1 entries are deleted first.
            definition.EstSuppressionPrealableEcritureExo1Coche = definition.EnvoyerParamCloture;
            definition.DateDebutFiltre = null;
            definition.DateFinFiltre = null;
            definition.EnvoyerParamCloture = false;

            // Initialiser les informations des services collaboratifs
            BusinessResult<DossierClientCollaboratif> serviceCollaboratif = fournisseur.DonnerDossierClientCollaboratif(contexte.EntrepriseId);
            result.Merge(serviceCollaboratif);
            // Tests the accumulated result, so scope ids are not read when the collaborative
            // lookup failed.
            if (result.IsSuccess)
            {
                definition.ServicesCollaboratifs = EchangesRules.InitialiserDescriptionServicesCollaboratifs(serviceCollaboratif.Value);
                result.Merge(CompleterDefinitionPerimetresIds(definition, fournisseur));
            }

            return result;
        }

        /// <summary>
        /// Retrouve les informations du dernier exercice ouvert et du premier exercice ouvert pour définition locale.
        /// </summary>
        /// <param name="definition">La définition d'échange à remplir</param>
        /// <param name="fournisseur">Le fournisseur de données</param>
        /// <returns>Le résultat de l'operation</returns>
        private static BusinessResult AlimenterDefinitionExosOuverts(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesDefinitionEchange fournisseur)
        {
            BusinessResult resultat = new BusinessResult();
            BusinessResult<List<Exercice>> result = fournisseur.DonnerListeExerciceOuvert(definition.DossierId);
            resultat.Merge(result);
            // The provider's order is kept: element 0 becomes year 1 and element 1, if any,
            // becomes year 2; further years are ignored.
            if (result.IsSuccess && !result.Value.IsNullOrEmpty())
            {
                Exercice exercice = result.Value[0];
                definition.CodeExercice1 = exercice.Code;
                definition.DateDebutExercice1 = exercice.DtDeb;
                definition.DateFinExercice1 = exercice.DtFin;
                definition.Exercice1Id = exercice.Id;
                if (result.Value.HasMoreOneElement())
                {
                    definition.EstExercice2Selectionne = true;
                    Exercice exercice2 = result.Value[1];
                    definition.CodeExercice2 = exercice2.Code;
                    definition.DateDebutExercice2 = new Nullable<DateTime>(exercice2.DtDeb);
                    definition.DateFinExercice2 = new Nullable<DateTime>(exercice2.DtFin);
                    definition.Exercice2Id = new Nullable<Guid>(exercice2.Id);
                }
            }
            return resultat;
        }
        #endregion

        /// <summary>
        /// Initialiser les informations des données du fichier de paramètre de la définition à envoyer
        /// </summary>
        /// <param name="definition">Définition à remplir</param>
        public static void CompleterEnvoiDefinitionPourDonneesParametrees(DefinitionFormatV13EchangePrest definition)
        {
            definition.InfoEchangeBramerio = new BramerioInfoSauvegarde
            {
                CodeCollaborateur = definition.CodeCollaborateur,
                CollaborateurId = definition.CollaborateurId,
                CodeDossier = definition.CodeDossier,
                DateGenerationEchange = DateTime.Now,
                DomaineId = definition.DomaineId,
                DossierId = definition.DossierId,
                EntrepriseId = definition.EntrepriseId.Value,
                VersionApplication = Assembly.GetExecutingAssembly().GetName().Version,
                // Récupération de la version du schéma à partir de la table de correspondance
                VersionSchemaCOPROFI = GeneralesRules.ObtenirVersionSchemaCOPROFI()
            };

            definition.CodeClasseTVADeclaration = DonneesParametreesTVARules.CstCodeClasseTVADeclaration;
        }


        /// <summary>
        /// Methode de construction de l'objet echangesprest de déclaration echangesprest à partir d'une déclaration TVA
        /// </summary>
        /// <param name="declaration">La déclaration bdd</param>
        /// <returns>Le résultat de l'opération</returns>
        public static DeclarationTVAEchangesPrest ConstruireDeclarationTVAEchangesPrest(DeclarationTVA declaration)
        {
            return new DeclarationTVAEchangesPrest
            {
                DateDeclaration = declaration.DateDeclaration,
                DateDebutDeclaration = new Nullable<DateTime>(declaration.DateDebutDeclaration),
                DateCloture = declaration.DateCloture,
                EtatDecl = declaration.EtatDecl,
                EtatEnvoi = declaration.EtatEnvoi,
                ModeCalcul = declaration.ModeCalcul,
                Periodicite = declaration.Periodicite,
                Id = declaration.Id
            };
        }

        #region Methodes protèges à la classe

        /// <summary>
        /// Remplir les champs de l'id du périmètre pour une définition d'échange
        /// </summary>
        /// <param name="definition">definition d'échange à remplir</param>
        /// <param name="fournisseur">fournisseur de donnée</param>
        /// <returns>Le résultat de l'opération</returns>
        public static BusinessResult CompleterDefinitionPerimetresIds(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesDefinitionEchange fournisseur, int? domaineRecuId = null)
        {
            BusinessResult resultat = new BusinessResult();
            // domaineRecuId, when given, replaces the definition's domain for the domain scope
            // only; the folder scope below always uses DomaineId.
            BusinessResult<Lanlavik.CFGIP.Common.Perimetre> resultatDom = fournisseur.LirePerimetreDomaine(domaineRecuId ?? definition.DomaineId);
            resultat.Merge(resultatDom);
            // A failed domain lookup skips the folder lookup, and earlier scope ids are then left
            // unchanged.
            if (resultat.IsSuccess)
            {
                if (resultatDom.Value != null)
                {
                    definition.PerimetreDomaineId = resultatDom.Value.Id;
                }
                BusinessResult<Lanlavik.CFGIP.Common.Perimetre> resultatDos = fournisseur.LirePerimetreDossier(definition.DomaineId, definition.DossierId);
                resultat.Merge(resultatDos);
                if (resultat.IsSuccess && resultatDos.Value != null)
                {
                    definition.PerimetreDossierId = resultatDos.Value.Id;
                }
            }
            return resultat;
        }
        #endregion
    }
}
