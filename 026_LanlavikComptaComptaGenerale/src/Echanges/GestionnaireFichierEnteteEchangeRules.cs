/*
 * Builds and reads back the header description of an exchange file. On the sending side,
 * RenseignerPaquetCompletInfosEntete fills a ContainerRootDescription with labelled BusinessInfo
 * string entries. It takes them from the applied definition and from data fetched through
 * IFournisseurDonneesEnteteEchange, in steps that each run only while the shared BusinessResult is
 * still successful; GenererFichierEntete then serializes the result into the assistant's working
 * directory. On the receiving side, DeserialiserContainerRoot reads that file back, and
 * DonnerDefinitionDepuisInfosReception walks the entries by label to rebuild a definition and fill
 * an InfosEnteteFichierWWZ. Values travel as invariant-culture text, bool.ToString text or
 * serialized lists, and the private Parser helpers fall back to false, null or Guid.Empty when a
 * value does not parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Serialization;
using Lanlavik.Security.Cryptography;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Data.Package;
using Lanlavik.Progiciel.Data.Licence;
namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Stateless: every method works only on its arguments, and the writer and the reader are
    /// linked only by the EchangeEnteteV13 label constants, which must stay identical on both sides
    /// for an entry to be recognised.
    /// </summary>
    public static class GestionnaireFichierEnteteEchangeRules
    {

        #region Méthodes publiques

        /// <summary>
        /// Méthode permettant de renseigner le container element des informations d'entête du fichier
        /// </summary>
        /// <param name="definition">Définition sélectionnée par l'utilisateur</param>
        /// <param name="commentaires">Commentaires renseignés pour le fichier wwz</param>
        /// <param name="fournisseur">Fournisseur IW pour les requêtes</param>
        /// <param name="typeDossier">type du dossier</param>
        /// <param name="estPrestOuSimulPrest">Paramètre </param>
        /// <param name="listeDossierEtalonId">liste des dossiers étalon sélectionnées pour cloner</param>
        /// <returns>@return Container element</returns>
        public static BusinessResult<ContainerRootDescription> RenseignerPaquetCompletInfosEntete(
            DefinitionFormatV13EchangePrest definition, string commentaires,
            IFournisseurDonneesEnteteEchange fournisseur, string typeDossier, List<Guid> listeDossierEtalonId, bool estPrestOuSimulPrest)
        {
            // The base header is built first because it creates the container that every later
            // step appends to; a failure there (for example the last closed exercise not loading)
            // stops the situation, VAT and other-domain steps.
            var conteneurDescription = RenseignerInfosEntete(definition, commentaires, typeDossier, fournisseur);

            if (conteneurDescription.IsSuccess)
            {
                // The situation step returns a plain BusinessResult, so it is merged here. A
                // failure in it turns the shared result false and skips the two steps that follow.
                conteneurDescription.Merge(RenseignerInfosSituation(definition, fournisseur, conteneurDescription.Value, estPrestOuSimulPrest));
            }

            if (conteneurDescription.IsSuccess)
            {
                // The VAT step only copies data already held by the definition and returns
                // nothing, so it cannot change IsSuccess; the guard only keeps it from running
                // after an earlier failure.
                RenseignerInfosDeclTVA(definition, conteneurDescription.Value);
            }

            if (conteneurDescription.IsSuccess)
            {
                // The whole BusinessResult is passed rather than its Value, because this step
                // merges the outcome of each standard-dossier lookup into it itself.
                RenseignerInfosAutresDomaine(definition.DomaineId, listeDossierEtalonId, fournisseur, conteneurDescription);
            }

            // On failure the caller still gets the container with whatever entries were added
            // before the failing step, together with the failed status.
            return conteneurDescription;
        }

        /// <summary>
        /// Méthode appellée depuis le poste collect 
        /// Méthode permettant d'appeler le renseignage des informations d'entête du fichier
        /// </summary>
        /// <param name="definitionAppliquee">Définition sélectionnée par l'utilisateur</param>
        /// <param name="commentaire">Commentaires renseignés pour le fichier wwz </param>
        /// <param name="repertoireTravailAssistant">Répertoire où sera stocker le fichier contenant les infos d'entête pour l'assistant de transfert</param>
        /// <param name="fournisseur">Fournisseur IW pour les requêtes</param>
        /// <param name="typeDossier">type du dossier</param>
        /// <param name="listeDossierEtalonId">liste des dossiers étalon sélectionnées pour cloner</param>
        /// <param name="estPrestOuSimulPrest"></param>
        /// <returns>Résultat métier</returns>
        public static BusinessResult GenererFichierEntete(DefinitionFormatV13EchangePrest definitionAppliquee,
            string commentaire, DirectoryInfo repertoireTravailAssistant,
            IFournisseurDonneesEnteteEchange fournisseur, string typeDossier, List<Guid> listeDossierEtalonId, bool estPrestOuSimulPrest)
        {
            // Builds the full header with the same arguments, then writes it to disk only if it
            // succeeded.
            var description = RenseignerPaquetCompletInfosEntete(definitionAppliquee, commentaire, fournisseur, typeDossier, listeDossierEtalonId, estPrestOuSimulPrest);

            // A failed or empty result writes no file, but it is still returned so the caller can
            // read the errors.
            if (description.IsSuccess && description.Value != null)
            {
                // FileMode.CreateNew raises an IOException when a file with this name already
                // exists, so the working directory must not already hold a description file. The
                // using block closes the stream even if serialization throws.
                using (FileStream fichierFluxInfoSituations = new FileStream(Path.Combine(repertoireTravailAssistant.FullName, CstEchangePrest.ConteneurDescription), FileMode.CreateNew))
                {
                    // Serialized with ContainerRootHelper.CurrentVersion, the same version
                    // DeserialiserContainerRoot passes when reading the file back.
                    ContainerRootDescriptionHelper.SerializeDescription(description.Value, ContainerRootHelper.CurrentVersion, fichierFluxInfoSituations);
                }
            }

            // The typed result is returned through the non-generic return type, so callers see
            // only its status and messages.
            return description;
        }

        #region Alimentation des informations d'entête
        
        /// <summary>
        /// Méthode permettant de renseigner les informations basiques du fichier à exporter (entête)
        /// </summary>
        /// <param name="definitionAppliquee">Définition sélectionnée par l'utilisateur</param>
        /// <param name="commentaires"> indiquant les commentaires d'un export wwz</param>
        /// <param name="typeDossier">type du dossier</param>
        /// <param name="fournisseur">Fournisseur IW pour les requêtes</param>
        /// <returns>un element</returns>
        private static BusinessResult<ContainerRootDescription> RenseignerInfosEntete(
            DefinitionFormatV13EchangePrest definitionAppliquee,
            string commentaires, string typeDossier, IFournisseurDonneesEnteteEchange fournisseur)
        {
            //Business info du conteneur 
            BusinessResult<ContainerRootDescription> resultat = new BusinessResult<ContainerRootDescription>();
            // The container is created before any entry is built so that the helper methods called
            // further down can add their entries to resultat.Value directly.
            resultat.Value = new ContainerRootDescription();

            // Read once from the executing assembly and used three times: as the generation
            // version and as the client or provider version number, depending on the branch.
            Version version = Assembly.GetExecutingAssembly().GetName().Version;

            BusinessInfo typeEcheance = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.TypeEchange);
            // The exchange type is always the resource text of TypeEchange.EnvoiBalanceN, whatever
            // the definition contains.
            typeEcheance.Value = EnumHelper.GetResourceString(TypeEchange.EnvoiBalanceN);
            resultat.Value.AddBusinessInfo(typeEcheance);

            BusinessInfo dateEchange = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.DateEchange);
            // Local time written with the invariant culture; the reader parses DateEchange back
            // with the same culture in ParserDateBusinessInfo, so both sides agree on day and
            // month order.
            dateEchange.Value = DateTime.Now.ToString(CultureInfo.InvariantCulture); 
            resultat.Value.AddBusinessInfo(dateEchange);

            BusinessInfo versionCollect = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.VersionGeneration);
            versionCollect.Value = version.ToString(3); 
            resultat.Value.AddBusinessInfo(versionCollect);

            BusinessInfo versionMin = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.VersionMini);
            // The minimum version, file version and compatibility number are fixed constants, not
            // derived from the definition.
            versionMin.Value = CstEchangePrest.VersionMini;
            resultat.Value.AddBusinessInfo(versionMin);

            BusinessInfo versionMaj = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.VersionFichier);
            versionMaj.Value = CstEchangePrest.VersionFichier;
            resultat.Value.AddBusinessInfo(versionMaj);

            BusinessInfo numCompatibilite = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.NumeroCompatibilite);
            numCompatibilite.Value = CstEchangePrest.NumeroCompatibilite;
            resultat.Value.AddBusinessInfo(numCompatibilite);

            BusinessInfo codeDossier = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.CodeDossier);
            codeDossier.Value = definitionAppliquee.CodeDossier; 
            resultat.Value.AddBusinessInfo(codeDossier);

            BusinessInfo libelleDossier = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.LibelleDossier);
            libelleDossier.Value = definitionAppliquee.LibelleDossier; 
            resultat.Value.AddBusinessInfo(libelleDossier);

            BusinessInfo estDossierGC = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstDossierGC);
            // bool.ToString writes "True" or "False", which ParserBooleenBusinessInfo on the
            // reading side turns back into the same value.
            estDossierGC.Value = definitionAppliquee.EstDossierGC.ToString(); 
            resultat.Value.AddBusinessInfo(estDossierGC);

            BusinessInfo dateDerniereClotureDossier = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.DateDerniereClotureDossier);
            // A failed lookup is merged into resultat, but building continues; the closing-date
            // entry is then added with no value.
            var exerciceBr = fournisseur.DonnerDernierExerciceClos(definitionAppliquee.DossierId);
            resultat.Merge(exerciceBr);
            if (exerciceBr.IsSuccess && exerciceBr.Value != null)
            {
                // When the exercise has no closing date, the entry is still added below with its
                // value left unset, and the reader then gets a null DateDerniereCloture.
                if (exerciceBr.Value.DtCloture.HasValue)
                {
                    dateDerniereClotureDossier.Value = exerciceBr.Value.DtCloture.Value.ToString(CultureInfo.InvariantCulture);
                }
            }
            resultat.Value.AddBusinessInfo(dateDerniereClotureDossier);

            BusinessInfo tailleCompteDossier = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.TailleCompteDossier);
            // The account number length is written as an invariant-culture integer, which
            // TyperInfosEnteteTypeSimple reads back with int.TryParse into TailleCompte.
            tailleCompteDossier.Value = definitionAppliquee.TailleNumeroCompte.ToString(CultureInfo.InvariantCulture); 
            resultat.Value.AddBusinessInfo(tailleCompteDossier);

            BusinessInfo estGereeParDossier = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstGestionGereeDossier);
            estGereeParDossier.Value = definitionAppliquee.GereGestion.ToString(); 
            resultat.Value.AddBusinessInfo(estGereeParDossier);

            BusinessInfo nombreExercicesDossier = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.NombreExoDossier);
            // The exercise count depends only on whether a second exercise id is set: 1 without
            // Exercice2Id, 2 with it.
            int nbExercices = 1;
            if (definitionAppliquee.Exercice2Id.HasValue)
            {
                nbExercices = 2;
            }
            nombreExercicesDossier.Value = nbExercices.ToString(CultureInfo.InvariantCulture); 
            resultat.Value.AddBusinessInfo(nombreExercicesDossier);

            BusinessInfo typeDossierExport = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.TypeDossier);
            // The folder type is passed in by the caller and copied as is.
            typeDossierExport.Value = typeDossier; 
            resultat.Value.AddBusinessInfo(typeDossierExport);

            //Business Info de l'entete technique de l'achange prestataire
            if (definitionAppliquee.EstVersionPrestataire)
            {
                //Info code domaine version prestataire
                BusinessInfo codeDomainePrestataire = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.CodeDomainePrest);
                // Provider branch: the domain id goes under CodeDomainePrest, which the reader
                // stores in DomainePrestId. The client branch below uses CodeDomaineClient and
                // DomaineClientId, so the file holds exactly one of the two.
                codeDomainePrestataire.Value = definitionAppliquee.DomaineId.ToString(CultureInfo.InvariantCulture); 
                resultat.Value.AddBusinessInfo(codeDomainePrestataire);

                //Info numero de version du prestataire
                BusinessInfo numVersionPrestataire = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.NumeroVersionPrest);
                // The provider version number is the same three-part assembly version as
                // VersionGeneration. The trust key and platform sync entries that follow are added
                // only in this branch.
                numVersionPrestataire.Value = version.ToString(3); 
                resultat.Value.AddBusinessInfo(numVersionPrestataire);

                //Info cle de confiance du prestataire
                RenseignerCleConfiance(definitionAppliquee, fournisseur, resultat);
            }
            else
            {
                //Info code domaine version client
                BusinessInfo codeDomainePrestationaire = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.CodeDomaineClient);
                // Client branch: the same domain id is written under the client label, with no
                // trust key and no platform sync entries.
                codeDomainePrestationaire.Value = definitionAppliquee.DomaineId.ToString(CultureInfo.InvariantCulture); 
                resultat.Value.AddBusinessInfo(codeDomainePrestationaire);

                //Info numero de version du client
                BusinessInfo numVersionPrestationaire = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.NumeroVersionClient);
                numVersionPrestationaire.Value = version.ToString(3); 
                resultat.Value.AddBusinessInfo(numVersionPrestationaire);
            }

            // Adds the exercise date entries and the serialized exercise list; it merges its
            // lookups into resultat itself, so nothing is returned.
            RenseignerInfosExercice(definitionAppliquee, resultat, fournisseur);

            // Journal lookups report through their own result, merged here, while the serialized
            // journal list is added straight to the container.
            resultat.Merge(RenseignerInfosJournal(definitionAppliquee, resultat.Value, fournisseur));

            BusinessInfo estVerrouillageMvtExo1 = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstVerrouillageMvtsExercice1Demande);
            // A review request forces locking of both exercises: with EstRevisionDemande true,
            // both lock entries are "True" even when VerrouillageMvtExo1 and VerrouillageMvtExo2
            // are false.
            estVerrouillageMvtExo1.Value = (definitionAppliquee.EstRevisionDemande || definitionAppliquee.VerrouillageMvtExo1).ToString(); 
            resultat.Value.AddBusinessInfo(estVerrouillageMvtExo1);

            BusinessInfo estVerrouillageMvtExo2 = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstVerrouillageMvtsExercice2Demande);
            // Same rule as for exercise 1: review requested or an explicit lock on exercise 2.
            estVerrouillageMvtExo2.Value = (definitionAppliquee.EstRevisionDemande || definitionAppliquee.VerrouillageMvtExo2).ToString();
            resultat.Value.AddBusinessInfo(estVerrouillageMvtExo2);

            BusinessInfo estSuppressionEcrituresExo1Demande = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstSuppressionEcrituresExo1Demandee);
            // Each deletion flag is copied as is. The reader handles these labels in
            // ExtraireInfosEcriture, not in the general chain.
            estSuppressionEcrituresExo1Demande.Value = definitionAppliquee.EstSuppressionEcrituresExercice1Demandee.ToString(); 
            resultat.Value.AddBusinessInfo(estSuppressionEcrituresExo1Demande);

            BusinessInfo estSuppressionEcrituresExo2Demande = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstSuppressionEcrituresExo2Demandee);
            estSuppressionEcrituresExo2Demande.Value = definitionAppliquee.EstSuppressionEcrituresExercice2Demandee.ToString(); 
            resultat.Value.AddBusinessInfo(estSuppressionEcrituresExo2Demande);

            if (definitionAppliquee.DateDebutFiltre.HasValue)
            {
                // The modification filter dates are optional entries; when absent, the reader
                // leaves DateDebutFiltre and DateFinFiltre null.
                BusinessInfo dateDebutModificationEcritures = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.DateDebutModificationEcritures);
                dateDebutModificationEcritures.Value = definitionAppliquee.DateDebutFiltre.Value.ToString(CultureInfo.InvariantCulture); 
                resultat.Value.AddBusinessInfo(dateDebutModificationEcritures);
            }

            if (definitionAppliquee.DateFinFiltre.HasValue)
            {
                // Written only when an end filter is set, independently of the start date, so a
                // file may carry just one bound.
                BusinessInfo dateFinModificationEcritures = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.DateFinModificationEcritures);
                dateFinModificationEcritures.Value = definitionAppliquee.DateFinFiltre.Value.ToString(CultureInfo.InvariantCulture); 
                resultat.Value.AddBusinessInfo(dateFinModificationEcritures);
            }

            BusinessInfo envoiEcritures = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiEcrituresDemande);
            envoiEcritures.Value = definitionAppliquee.EstEcrituresSelectionne.ToString(); 
            resultat.Value.AddBusinessInfo(envoiEcritures);

            BusinessInfo envoiLettrage = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiLettrageDemande);
            envoiLettrage.Value = definitionAppliquee.EstAvecLettrageSelectionne.ToString(); 
            resultat.Value.AddBusinessInfo(envoiLettrage);

            BusinessInfo envoiPointage = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiPointageDemande);
            // Only AvecEcheanceTresor is sent as "True"; every other pointing mode becomes
            // "False". The reader maps "True" back to AvecEcheanceTresor and anything else to
            // AucunPointageTransfere.
            envoiPointage.Value = (definitionAppliquee.EstAvecPointageSelectionne == TypePointageTransfere.AvecEcheanceTresor)
                                      ? true.ToString()
                                      : false.ToString(); 
            resultat.Value.AddBusinessInfo(envoiPointage);

            BusinessInfo envoiAnalytiqueEcriture = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiAnalytiqueEcritureDemande);
            envoiAnalytiqueEcriture.Value = definitionAppliquee.EstAffectationAnalytiqueEcritureSelectionnee.ToString(); 
            resultat.Value.AddBusinessInfo(envoiAnalytiqueEcriture);

            BusinessInfo envoiTiers = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiTiersDemande);
            envoiTiers.Value = definitionAppliquee.EstTiersSelectionne.ToString(); 
            resultat.Value.AddBusinessInfo(envoiTiers);

            BusinessInfo estEnvoiTableauxActite = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiTableauxActiviteDemande);
            // The definition is cast to DefinitionCollaboratif, so callers must pass an instance
            // of that type; any other DefinitionFormatV13EchangePrest raises InvalidCastException
            // here.
            estEnvoiTableauxActite.Value = ((DefinitionCollaboratif)definitionAppliquee).EstTableauxActiviteSelectionne.ToString(); 
            resultat.Value.AddBusinessInfo(estEnvoiTableauxActite);

            // The additional-module flags (fixed assets, loans, contracts, stocks, supplies) are
            // written by a separate helper into the same container.
            RenseignerInfosModulesComplementaires(definitionAppliquee, resultat);

            BusinessInfo envoiModeleEcriture = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiModelesEcrituresDemande);
            envoiModeleEcriture.Value = definitionAppliquee.EstModelesEcrituresSelectionne.ToString(); 
            resultat.Value.AddBusinessInfo(envoiModeleEcriture);

            BusinessInfo envoiAnalytique = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiAnalytiqueDemande);
            envoiAnalytique.Value = definitionAppliquee.EstParametrageAnalytiqueSelectionne.ToString(); 
            resultat.Value.AddBusinessInfo(envoiAnalytique);

            BusinessInfo envoiReleveBancaire = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiRelevesBancairesDemande);
            envoiReleveBancaire.Value = definitionAppliquee.EstRelevesBancairesSelectionne.ToString(); 
            resultat.Value.AddBusinessInfo(envoiReleveBancaire);

            BusinessInfo envoiDocumentAssocie = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiDocumentsAssociesDemande);
            envoiDocumentAssocie.Value = definitionAppliquee.EstDocumentsAssociesSelectionne.ToString(); 
            resultat.Value.AddBusinessInfo(envoiDocumentAssocie);

            //Commentaires
            BusinessInfo commentairesEnt = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.Commentaire);
            // The comments text is stored verbatim, null or empty included; the reader has no
            // branch for this label.
            commentairesEnt.Value = commentaires; 
            resultat.Value.AddBusinessInfo(commentairesEnt);

            BusinessInfo envoiParametragesCloture = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstDeclenchementClotureIndivDemande);
            // Sent under the individual-closing trigger label; the reader maps it back to
            // EnvoyerParamCloture.
            envoiParametragesCloture.Value = definitionAppliquee.EnvoyerParamCloture.ToString(); 
            resultat.Value.AddBusinessInfo(envoiParametragesCloture);

            // The last synchronisation date is optional and is written only when the collaborative
            // definition holds one.
            if (((DefinitionCollaboratif)definitionAppliquee).DateDerniereSynchro.HasValue)
            {
                BusinessInfo dateDernierCollaboratif = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.DateDerniereSynchro);
                dateDernierCollaboratif.Value = ((DefinitionCollaboratif)definitionAppliquee).DateDerniereSynchro.Value.ToString(CultureInfo.InvariantCulture);
                resultat.Value.AddBusinessInfo(dateDernierCollaboratif);
            }

            //Envoi de la date de révision du dossier initial
            if (definitionAppliquee.EstVersionPrestataire)
            {
                // The dossier is fetched again here, separately from the trust-key step. The entry
                // is added even when the lookup fails or the dossier is not a company, and in that
                // case it has no value.
                BusinessInfo dateDernierReviCollaboratif = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.DateRevisionCollaboratif);
                BusinessResult<Dossier> brDossier = fournisseur.DonnerDossier(definitionAppliquee.DossierId);
                resultat.Merge(brDossier);
                if (brDossier.IsSuccess && brDossier.Value != null)
                {
                    if (brDossier.Value.EstEntreprise)
                    {
                        // Only a company dossier has a DossierEntreprise to read the collaborative
                        // review date from.
                        dateDernierReviCollaboratif.Value = brDossier.Value.DossierEntreprise.DateRevisionCollaboratif
                            .ToString(CultureInfo.InvariantCulture);
                    }
                }
                resultat.Value.AddBusinessInfo(dateDernierReviCollaboratif);
            }

            BusinessInfo idPerimetreOrigine = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.PerimetreDossierOrigineId);
            // Guid.ToString gives the standard "D" format, which ParserGuidBusinessInfo reads
            // back, yielding Guid.Empty if the value cannot be parsed.
            idPerimetreOrigine.Value = ((DefinitionCollaboratif)definitionAppliquee).PerimetreDossierIdOrigine.ToString(); 
            resultat.Value.AddBusinessInfo(idPerimetreOrigine);

            //PFD36057 - [KID0447573] - Prise en compte du statut de connexion à PFD du dossier source lors d'un transfert 
            BusinessInfo pfdActive = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstPfdActive);
            // The PFD connection state of the source dossier is copied as a bool string.
            pfdActive.Value = definitionAppliquee.EstPfdActive.ToString();
            resultat.Value.AddBusinessInfo(pfdActive);

            // Returns the container even when some lookups failed, together with the merged
            // status.
            return resultat;
        }

        /// <summary>
        /// Méthode permettant de renseigner, dans le container root du fichier, la cle de confiance récupérée dans le DossierEntreprise
        /// </summary>
        /// <param name="definitionAppliquee">Définition appliquée pour l'echange</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="br">BusinessResult en cours à mettre à jour</param>
        private static void RenseignerCleConfiance(DefinitionFormatV13EchangePrest definitionAppliquee,
            IFournisseurDonneesEnteteEchange fournisseur, BusinessResult<ContainerRootDescription> br)
        {
            // The trust key and sync flag are added only for a company dossier whose transfer
            // state is Envoye; in every other case neither entry appears in the file.
            var brDossier = fournisseur.DonnerDossier(definitionAppliquee.DossierId);
            br.Merge(brDossier);
            if (brDossier.IsSuccess && brDossier.Value != null && brDossier.Value.EstEntreprise &&
                brDossier.Value.DossierEntreprise.EtatDossierTransfPS == TypeDossierTransfert.Envoye)
            {
                // Platform settings are read per domain and dossier; if they are missing, neither
                // entry is written, but any failure is still merged.
                var brParametragePlateforme = fournisseur.DonnerDossierParamPlateforme(definitionAppliquee.DomaineId, definitionAppliquee.DossierId);
                br.Merge(brParametragePlateforme);
                if (brParametragePlateforme.IsSuccess && brParametragePlateforme.Value != null)
                {
                    var synchroPlateformeActive = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstSynchroPlateformeActive);
                    // The sync flag comes from the platform settings and is written as "True" or
                    // "False"; the reader maps it to EstSynchoActive.
                    synchroPlateformeActive.Value = brParametragePlateforme.Value.EstSynchoActive.ToString(CultureInfo.InvariantCulture);
                    br.Value.AddBusinessInfo(synchroPlateformeActive);

                    var cleDeConfiance = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.CleConfiancePrestataire);
                    // A non-empty trust key is encrypted with the EchangesRules key and IV before
                    // being stored; an empty or null key is stored as an empty string,
                    // unencrypted.
                    if (!string.IsNullOrEmpty(brParametragePlateforme.Value.CleConfiance))
                    {
                        cleDeConfiance.Value = SymetricCryptography.EncryptString(brParametragePlateforme.Value.CleConfiance,
                            EchangesRules.CRYPTKEY, EchangesRules.CRYPTIV, "RenseignerCleConfiance");
                    }
                    else
                    {
                        cleDeConfiance.Value = string.Empty;
                    }
                    // On the reading side this value is copied into CleConfiancePrestataire as
                    // received, still encrypted.
                    br.Value.AddBusinessInfo(cleDeConfiance);
                }
            }
        }

        /// <summary>
        /// Méthode  permettant de renseigner les informations basiques des modules compléméentaires (entête)
        /// </summary>
        /// <param name="definitionAppliquee">Définition sélectionnée par l'utilisateur</param>
        /// <param name="br">object ContainerRootDescripition</param>
        private static void RenseignerInfosModulesComplementaires(DefinitionFormatV13EchangePrest definitionAppliquee, BusinessResult<ContainerRootDescription> br)
        {
            //Immobilisations
            BusinessInfo envoiImmobilisations = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiImmosDemande);
            // Flags are copied from the definition without any license check here; the receiving
            // side ANDs the fixed-asset, loan, contract and stock flags with its own license
            // modules.
            envoiImmobilisations.Value = definitionAppliquee.EstImmobilisationsSelectionne.ToString(); 
            br.Value.AddBusinessInfo(envoiImmobilisations);

            BusinessInfo envoiToutesImmobilisations = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiToutesImmos);
            // "All fixed assets" is true unless the data mode is Societe. A null mode is compared
            // as the enum's default value. The reader sets Societe only when it reads "False".
            var structAssocieeMtOrgaValue = definitionAppliquee.TypeDonneesImmos.GetValueOrDefault() != ModeMajModule.Societe;
            envoiToutesImmobilisations.Value = structAssocieeMtOrgaValue.ToString();
            br.Value.AddBusinessInfo(envoiToutesImmobilisations);

            //Empruns
            BusinessInfo envoiEmprunts = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiEmpruntsDemande);
            envoiEmprunts.Value = definitionAppliquee.EstEmpruntsSelectionne.ToString(); 
            br.Value.AddBusinessInfo(envoiEmprunts);

            // The loan data mode is optional. It is written as the enum's numeric value, which the
            // reader parses with Int32.TryParse and maps back through EnumHelper.GetValueOfEnum.
            if (definitionAppliquee.TypeDonneesEmprunts.HasValue)
            {
                BusinessInfo typeDonneesEmprunt = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.TypeDonneesEmprunts);
                // CurrentCulture formatting of an integer is read back by Int32.TryParse, which
                // also uses the current culture, so both sides agree.
                typeDonneesEmprunt.Value = EnumHelper.GetNumericValue(definitionAppliquee.TypeDonneesEmprunts.Value)
                    .ToString(CultureInfo.CurrentCulture); 
                br.Value.AddBusinessInfo(typeDonneesEmprunt);
            }

            //Contrats
            BusinessInfo envoiContrats = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiContratsDemande);
            envoiContrats.Value = definitionAppliquee.EstContratsSelectionne.ToString(); 
            br.Value.AddBusinessInfo(envoiContrats);

            // Same optional numeric encoding as the loan mode, for contracts.
            if (definitionAppliquee.TypeDonneesContrats.HasValue)
            {
                BusinessInfo typeDonneesContrats = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.TypeDonneesContrats);
                typeDonneesContrats.Value = EnumHelper.GetNumericValue(definitionAppliquee.TypeDonneesContrats.Value)
                    .ToString(CultureInfo.CurrentCulture); 
                br.Value.AddBusinessInfo(typeDonneesContrats);
            }

            //Stocks
            BusinessInfo envoiStocks = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiStocksDemande);
            // The stock flag is ANDed with the stock license by the reader; the supply flag below
            // is not.
            envoiStocks.Value = definitionAppliquee.EstStocksSelectionne.ToString(); 
            br.Value.AddBusinessInfo(envoiStocks);

            //Approvisionnements
            BusinessInfo envoiAppros = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiApprosDemande);
            envoiAppros.Value = definitionAppliquee.EstApprovisionnementsSelectionne.ToString(); 
            br.Value.AddBusinessInfo(envoiAppros);
        }

        /// <summary>
        /// Méthode permettant de renseigner les informations des dates de l'exercice 
        /// </summary>
        /// <param name="definitionAppliquee">Définition sélectionnée par l'utilisateur</param>
        /// <param name="conteneurDescription">object ContainerRootDescripition</param>
        /// <param name="fournisseur">Fournisseur IW pour les requêtes</param>
        private static void RenseignerInfosExercice(DefinitionFormatV13EchangePrest definitionAppliquee,
            BusinessResult<ContainerRootDescription> conteneurDescription, IFournisseurDonneesEnteteEchange fournisseur)
        {
            // Exercise 1 is always looked up; a failure is merged and its date entries are
            // skipped.
            var enteteExoBr = fournisseur.DonnerExerciceParId(definitionAppliquee.DossierId, definitionAppliquee.Exercice1Id);
            conteneurDescription.Merge(enteteExoBr);

            var listeExerciceExporte = new List<ExerciceEchangesPrest>();

            if (enteteExoBr.IsSuccess && enteteExoBr.Value != null)
            {
                BusinessInfo dateFiltreDebutExo1 = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.DateDebutFiltreExercice1);
                // These dates are read back by ExtraireInfosEcriture into DateDebutExercice1 and
                // DateFinExercice1, which are non-nullable on the definition.
                dateFiltreDebutExo1.Value = enteteExoBr.Value.DtDeb.ToString(CultureInfo.InvariantCulture); 
                conteneurDescription.Value.AddBusinessInfo(dateFiltreDebutExo1);

                BusinessInfo dateFiltreFinExo1 = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.DateFinFiltreExercice1);
                dateFiltreFinExo1.Value = enteteExoBr.Value.DtFin.ToString(CultureInfo.InvariantCulture); 
                conteneurDescription.Value.AddBusinessInfo(dateFiltreFinExo1);

                // Each loaded exercise is also added, in reduced form, to the list serialized at
                // the end of this method.
                listeExerciceExporte.Add(ConstruireExerciceEchPrest(enteteExoBr.Value));
            }

            // Exercise 2 is fetched only when its id is set and the shared result has no failure
            // so far, including failures from earlier header steps.
            if (!definitionAppliquee.Exercice2Id.IsNullOrEmpty() && conteneurDescription.IsSuccess)
            {
                var enteteExo2Br = fournisseur.DonnerExerciceParId(definitionAppliquee.DossierId, definitionAppliquee.Exercice2Id.Value);
                conteneurDescription.Merge(enteteExo2Br);

                if (enteteExo2Br.IsSuccess && enteteExo2Br.Value != null)
                {
                    BusinessInfo dateDebutFiltreEx02 = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.DateDebutFiltreExercice2);
                    dateDebutFiltreEx02.Value = enteteExo2Br.Value.DtDeb.ToString(CultureInfo.InvariantCulture); 
                    conteneurDescription.Value.AddBusinessInfo(dateDebutFiltreEx02);

                    BusinessInfo dateFinFiltreEx02 = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.DateFinFiltreExercice2);
                    dateFinFiltreEx02.Value = enteteExo2Br.Value.DtFin.ToString(CultureInfo.InvariantCulture); 
                    // The reader marks exercise 2 as selected as soon as this end date parses.
                    conteneurDescription.Value.AddBusinessInfo(dateFinFiltreEx02);

                    listeExerciceExporte.Add(ConstruireExerciceEchPrest(enteteExo2Br.Value));
                }
            }

            // The serialized exercise list is added only when at least one exercise loaded, so it
            // holds one or two entries.
            if (listeExerciceExporte.HasElement())
            {
                BusinessInfo listeExercicesExportes = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.ListeExercicesExportes);
                listeExercicesExportes.Value = SerializeHelper.Serialize(listeExerciceExporte); 
                conteneurDescription.Value.AddBusinessInfo(listeExercicesExportes);
            }
        }

        /// <summary>
        /// Méthode privée permettant de renseigner les informations des journaux sélectionnés
        /// </summary>
        /// <param name="definitionAppliquee">Définition sélectionnée par l'utilisateur</param>
        /// <param name="conteneurDescription">object ContainerRootDescripition</param>
        /// <param name="fournisseur">Fournisseur IW pour les requêtes</param>
        private static BusinessResult RenseignerInfosJournal(DefinitionFormatV13EchangePrest definitionAppliquee,
            ContainerRootDescription conteneurDescription, IFournisseurDonneesEnteteEchange fournisseur)
        {
            // The journal list starts empty. Without an explicit selection it is filled with every
            // journal of the dossier for exercise 1; with one, only the selected ids are resolved.
            var listeJournalEchangePrest = new List<JournalEchangesPrest>();
            var brRes = new BusinessResult();

            if (!definitionAppliquee.ListeJournalId.IsNullOrEmpty())
            {
                // Each selected journal id is resolved through exercise 1, then exercise 2.
                var brJournaux = AjouterListeJournauxAListeJournauxEchangePrest(definitionAppliquee, fournisseur);
                brRes.Merge(brJournaux);
                listeJournalEchangePrest = brJournaux.Value;
            }
            else
            {
                // No selection: all journals of exercise 1 in this domain and dossier are loaded.
                var journauxBr = fournisseur.ChargerListeJournal(definitionAppliquee.DomaineId, definitionAppliquee.DossierId,
                                                                                definitionAppliquee.Exercice1Id);
                brRes.Merge(journauxBr);

                // brRes holds only this lookup at this point, so this checks whether the load
                // itself succeeded.
                if (brRes.IsSuccess && journauxBr.Value != null)
                {
                    foreach (var o in journauxBr.Value)
                    {
                        // Journals are copied field by field here without the counterpart account
                        // lookup that ConstruireJournalEchPrest performs, so CptContrepartie stays
                        // unset on this path.
                        listeJournalEchangePrest.Add(new JournalEchangesPrest()
                        {
                            Code = o.Code,
                            ClasseEcriture = o.ClasseEcriture,
                            DateCloture = o.DateCloture,
                            EstMensuel = o.EstMensuel,
                            Libelle = o.Libelle,
                            TypeExtourne = o.TypeExtourne,
                            TypeJournal = o.TypeJournal.ToString()
                        });
                    }
                }
            }

            // Nothing is written when the lookup failed or no journal was found; the reader then
            // keeps an empty ListeJournauxRecus.
            if (brRes.IsSuccess && listeJournalEchangePrest != null && listeJournalEchangePrest.HasElement())
            {
                conteneurDescription.AddBusinessInfo(SerialiserListeJournaux(listeJournalEchangePrest));
            }

            return brRes;
        }

        /// <summary>
        /// Ajoute une liste de journaux a une liste de journaux echange prest à partir d'une liste de guid des journaux
        /// </summary>
        /// <param name="definitionAppliquee">Définition appliquée</param>
        /// <param name="fournisseur">Fournisseur IW</param>
        /// <returns>Un businessresult</returns>
        private static BusinessResult<List<JournalEchangesPrest>> AjouterListeJournauxAListeJournauxEchangePrest(DefinitionFormatV13EchangePrest definitionAppliquee,
            IFournisseurDonneesEnteteEchange fournisseur)
        {
            // The result starts with an empty list so that journals can be appended in the order
            // of ListeJournalId.
            BusinessResult<List<JournalEchangesPrest>> brResult =
                new BusinessResult<List<JournalEchangesPrest>>() {Value = new List<JournalEchangesPrest>()};

            foreach (var id in definitionAppliquee.ListeJournalId)
            {
                // Each id is first looked up in exercise 1.
                var journalBr = fournisseur.DonnerJournalParId(definitionAppliquee.DossierId,
                                                               definitionAppliquee.Exercice1Id, id);
                brResult.Merge(journalBr);

                // brResult.IsSuccess covers every merge so far, so after one failed merge the
                // remaining ids all take the fallback branch.
                if (brResult.IsSuccess && journalBr.Value != null)
                {
                    brResult.Merge(AjouterJournalAListeJournalEchangePrest(fournisseur, brResult.Value, journalBr.Value));
                }
                else
                {
                    // An id not found in exercise 1 is retried in exercise 2 when the definition
                    // has one.
                    if (definitionAppliquee.Exercice2Id.HasValue)
                    {
                        journalBr = fournisseur.DonnerJournalParId(definitionAppliquee.DossierId,
                                                                   definitionAppliquee.Exercice2Id.Value,
                                                                   id);
                        brResult.Merge(journalBr);
                        if (brResult.IsSuccess && journalBr.Value != null)
                        {
                            brResult.Merge(AjouterJournalAListeJournalEchangePrest(fournisseur, brResult.Value, journalBr.Value));
                        }
                        else
                        {
                            // Stops on the first id that resolves in neither exercise. With ids A,
                            // B, C where B is missing, the list keeps only A.
                            break;
                        }
                    }
                    else
                    {
                        // Without a second exercise there is no fallback, so the first unresolved
                        // id ends the loop in the same way.
                        break;
                    }
                }
            }


            return brResult;
        }

        /// <summary>
        /// Ajoute un journal à la liste de journaux de l'échange prestataire à partir d'un object Journal
        /// </summary>
        /// <param name="fournisseur">Fournisseur IW</param>
        /// <param name="listeJournaux">La liste de journaux</param>
        /// <param name="journal">le journal a ajouter</param>
        /// <returns>Un businessresult</returns>
        private static BusinessResult AjouterJournalAListeJournalEchangePrest(IFournisseurDonneesEnteteEchange fournisseur,
            List<JournalEchangesPrest> listeJournaux, Journal journal)
        {
            // Wraps the construction so that the counterpart account lookup outcome reaches the
            // caller; the caller's list is changed in place.
            BusinessResult brResult = new BusinessResult();
            var brJournal = ConstruireJournalEchPrest(journal, fournisseur);
            brResult.Merge(brJournal);

            if (brJournal.IsSuccess && brJournal.Value != null)
            {
                // Appended only when construction succeeded, so a failed account lookup drops that
                // journal from the list.
                listeJournaux.Add(brJournal.Value);
            }

            return brResult;
        }

       
       

        /// <summary>
        /// Méthode permettant de renseigner les informations des déclarations de TVA
        /// </summary>
        /// <param name="definitionAppliquee">Définition sélectionnée par l'utilisateur</param>
        /// <param name="info">Conteneur des informations</param>
        private static void RenseignerInfosDeclTVA(DefinitionFormatV13EchangePrest definitionAppliquee, ContainerRootDescription info)
        {
            // The declarations are already held by the definition, so no provider call is needed.
            var listeDeclTvaExportees = new List<DeclarationTVAEchangesPrest>();

            // Declarations are exported only when the option is selected and the list is
            // non-empty; a null list counts as none.
            if (definitionAppliquee.EstDeclarationsTvaSelectionne && definitionAppliquee.ListeDeclarationTvaSelectionnees != null
                && definitionAppliquee.ListeDeclarationTvaSelectionnees.HasElement())
            {

                listeDeclTvaExportees.AddRange(definitionAppliquee.ListeDeclarationTvaSelectionnees);
            }

            BusinessInfo declarationTva = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiDeclarationTVADemande);
            // The flag starts at "False" and is always added, so the reader can tell "none sent"
            // from an older file that lacks the label.
            declarationTva.Value = false.ToString();

            if (listeDeclTvaExportees.HasElement())
            {
                BusinessInfo cheminListeFichierDeclTva = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.ListeDeclarationsTVAExportees);
                // The serialized list goes under its own label; TyperInfosEnteteTypeListe
                // deserializes it into ListeDeclTVARecues.
                cheminListeFichierDeclTva.Value = SerializeHelper.Serialize(listeDeclTvaExportees); 
                info.AddBusinessInfo(cheminListeFichierDeclTva);

                declarationTva.Value = true.ToString();
            }

            info.AddBusinessInfo(declarationTva);
        }

        /// <summary>
        /// Collects the domains of the selected standard dossiers that differ from the current
        /// domain. For example, with current domain 3 and standard dossiers whose perimeters belong
        /// to domains 3, 5, 5 and 7, the entry written is the list [5, 7].
        /// </summary>
        private static void RenseignerInfosAutresDomaine(int domaineId, List<Guid> listeDossierEtalonId, IFournisseurDonneesEnteteEchange fournisseur, BusinessResult<ContainerRootDescription> br)
        {
            var autreDomaineId = new List<int>();
            // Skipped when no standard dossier is selected or when an earlier step has already
            // failed.
            if (!listeDossierEtalonId.IsNullOrEmpty() && br.IsSuccess)
            {
                foreach (var etalonId in listeDossierEtalonId)
                {
                    // Failures of each standard-dossier lookup are merged into the shared result,
                    // but the loop continues with the next id.
                    var brEtalon = fournisseur.DonnerDossierEtalon(domaineId, etalonId);
                    br.Merge(brEtalon);

                    if (brEtalon.IsSuccess && brEtalon.Value != null)
                    {
                        // The perimeter lookup result is not merged; a perimeter that does not
                        // load is silently left out of the list.
                        var brPerim = fournisseur.DonnerPerimetre(brEtalon.Value.PerimetreId);
                        if (brPerim.IsSuccess && brPerim.Value != null && brPerim.Value.DomaineId != domaineId)
                        {
                            autreDomaineId.Add(brPerim.Value.DomaineId);
                        }
                    }
                }
            }
            if (autreDomaineId.HasElement())
            {
                var listeAutreDomaine = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.ListeAutreDomaine);
                // Distinct removes domains repeated across several standard dossiers before
                // serialization.
                listeAutreDomaine.Value = SerializeHelper.Serialize(autreDomaineId.Distinct().ToList());
                br.Value.AddBusinessInfo(listeAutreDomaine);
            }
        }

        /// <summary>
        /// Builds the situation list with ConstruireListeSituationEchangePrest and writes it with
        /// its flag into the container, returning only the status.
        /// </summary>
        private static BusinessResult RenseignerInfosSituation(DefinitionFormatV13EchangePrest definitionAppliquee,
            IFournisseurDonneesEnteteEchange fournisseur, ContainerRootDescription conteneurDescription, bool estPrestOuSimultPrest)
        {
            var br = new BusinessResult();
            var listeSituation = ConstruireListeSituationEchangePrest(definitionAppliquee, fournisseur, estPrestOuSimultPrest);
            br.Merge(listeSituation);

            var estEnvoiSituations = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.EstEnvoiSituationsDemande);
            // The flag defaults to "False" and is added whenever this method runs; it becomes
            // "True" only when a non-empty list was built.
            estEnvoiSituations.Value = false.ToString();

            if (listeSituation.IsSuccess && listeSituation.Value != null && listeSituation.Value.HasElement())
            {
                var situationExporte = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.ListeSituationsExportees);
                // The reader deserializes this list into ListeSituationsRecues.
                situationExporte.Value = SerializeHelper.Serialize(listeSituation.Value);
                conteneurDescription.AddBusinessInfo(situationExporte);
                estEnvoiSituations.Value = true.ToString();
            }

            conteneurDescription.AddBusinessInfo(estEnvoiSituations);

            return br;
        }

        /// <summary>
        /// Construit la liste de situation a envoyer en fonction du type de transfert
        /// </summary>
        /// <param name="definitionAppliquee">Definition appliquée</param>
        /// <param name="fournisseur">Fournisseur IW</param>
        /// <param name="estPrestOuSimultPrest">Est prestataire ou simul'prest</param>
        /// <returns>la liste de situations a envoyer</returns>
        private static BusinessResult<List<SituationEchangesPrest>> ConstruireListeSituationEchangePrest(DefinitionFormatV13EchangePrest definitionAppliquee,
            IFournisseurDonneesEnteteEchange fournisseur, bool estPrestOuSimultPrest)
        {
            // In provider or provider-simulation mode, only the situations selected in the
            // definition are sent; otherwise the periods of the dossier's open exercises are
            // loaded.
            var listeSituation = new BusinessResult<List<SituationEchangesPrest>>() {Value = new List<SituationEchangesPrest>()};
            if (estPrestOuSimultPrest)
            {
                if (definitionAppliquee.EstSituationsSelectionne && !definitionAppliquee.ListeSituationId.IsNullOrEmpty())
                {
                    foreach (var id in definitionAppliquee.ListeSituationId)
                    {
                        // Each selected id is resolved to a period by its technical id; a missing
                        // period is skipped and the loop continues.
                        var periodeBr = fournisseur.DonnerPeriodeParIdTechnique(definitionAppliquee.DossierId, id);
                        listeSituation.Merge(periodeBr);
                        if (periodeBr.IsSuccess && periodeBr.Value != null)
                        {
                            var situationBr = ConstruireSituationEchPrest(periodeBr.Value, fournisseur);
                            listeSituation.Merge(situationBr);
                            if (situationBr.IsSuccess && situationBr.Value != null)
                            {
                                listeSituation.Value.Add(situationBr.Value);
                            }
                        }
                    }
                }
            }
            else
            {
                // This replaces the result built above with the one returned by
                // ChargerSituationIndiv, status included.
                listeSituation = ChargerSituationIndiv(definitionAppliquee.DossierId, fournisseur);
            }
            return listeSituation;
        }

        /// <summary>
        /// Méthode permettant de sérialiser la liste de journaux en entrée en BusinessInfo
        /// </summary>
        /// <param name="listeJournaux">la liste de journaux sérialisée</param>
        /// <returns>Un businessInfo</returns>
        private static BusinessInfo SerialiserListeJournaux(List<JournalEchangesPrest> listeJournaux)
        {
            // Wraps the journal list in a single entry under ListeJournauxExportes, with a fresh
            // id.
            var listeJournauxSerial = new BusinessInfo(Guid.NewGuid(), EchangeEnteteV13.ListeJournauxExportes);
            listeJournauxSerial.Value = SerializeHelper.Serialize(listeJournaux);
            return listeJournauxSerial;
        }
        /// <summary>
        /// Méthode permettant de construire un objet Echage prestataires des journaux
        /// </summary>
        /// <param name="journal">Le journal à transformer</param>
        /// <param name="fournisseur">le fournisseur</param>
        /// <returns>Un BusinessResult contenant l'objet JournalEchangesPrest</returns>
        private static BusinessResult<JournalEchangesPrest> ConstruireJournalEchPrest(Journal journal,
            IFournisseurDonneesEnteteEchange fournisseur)
        {
            // The journal type enum is sent as its name through ToString, and the counterpart
            // account is filled in only when the journal has one.
            var br = new BusinessResult<JournalEchangesPrest>()
            {
                Value = new JournalEchangesPrest()
                {
                    ClasseEcriture = journal.ClasseEcriture,
                    Code = journal.Code,
                    DateCloture = journal.DateCloture,
                    EstMensuel = journal.EstMensuel,
                    Libelle = journal.Libelle,
                    TypeExtourne = journal.TypeExtourne,
                    TypeJournal = journal.TypeJournal.ToString()
                }
            };

            if (!journal.CptContrepartieId.IsNullOrEmpty())
            {
                // The counterpart account is loaded at the Balzac content level in the journal's
                // own dossier and exercise, and its number is sent.
                var compteBr = fournisseur.DonnerCompte(journal.DossierId, journal.ExerciceId,
                                                        journal.CptContrepartieId.Value,
                                                        NiveauContenuCompte.Balzac);
                br.Merge(compteBr);
                if (compteBr.IsSuccess && compteBr.Value != null)
                {
                    // On a failed account lookup the journal still carries its other fields, but
                    // the merged failure makes the caller drop it.
                    br.Value.CptContrepartie = compteBr.Value.CompteInfosBase.Compte;
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode permettant de charger la liste de situation à envoyer en individuel
        /// </summary>
        /// <param name="dossierId">l'Id du dossier</param>
        /// <param name="fournisseur">le fournisseur IW</param>
        /// <returns>Un BusinessResult contenant la liste de situation</returns>
        private static BusinessResult<List<SituationEchangesPrest>> ChargerSituationIndiv(Guid dossierId,
            IFournisseurDonneesEnteteEchange fournisseur)
        {
            var br = new BusinessResult<List<SituationEchangesPrest>>() {Value = new List<SituationEchangesPrest>()};

            // The open exercises decide the time window: no open exercise means an empty list.
            var brListeExoOuvert = fournisseur.DonnerListeExerciceOuvert(dossierId);
            br.Merge(brListeExoOuvert);
            if (brListeExoOuvert.IsSuccess && brListeExoOuvert.Value != null && brListeExoOuvert.Value.HasElement())
            {
                // All situation periods of the dossier are loaded once and then filtered by end
                // date.
                var periodes = fournisseur.DonnerListePeriodeSituation(dossierId);
                br.Merge(periodes);

                if (periodes.IsSuccess && periodes.Value != null)
                {
                    // Keeps periods whose end date falls within the first open exercise, bounds
                    // included. With an exercise from 01/01 to 31/12, a period ending 31/12 is
                    // kept and one ending the next 01/01 is not.
                    var listeSituation = periodes.Value
                        .Where(s =>
                            {
                                return DateHelper.IsGreaterThanOrEqualTo(s.DtFin,brListeExoOuvert.Value[0].DtDeb) &&
                                        DateHelper.IsLessThanOrEqualTo(s.DtFin, brListeExoOuvert.Value[0].DtFin);
                            });

                    //Gestion du deuxième exercice si il y en a un
                    if (brListeExoOuvert.Value.HasMoreOneElement())
                    {
                        // When a second exercise is open, its periods are appended after the first
                        // one's. A period whose end date falls in both windows would appear twice.
                        listeSituation = listeSituation.Concat(periodes.Value.Where(s =>
                        {
                            return DateHelper.IsGreaterThanOrEqualTo(s.DtFin, brListeExoOuvert.Value[1].DtDeb) &&
                                   DateHelper.IsLessThanOrEqualTo(s.DtFin, brListeExoOuvert.Value[1].DtFin);
                        }));
                    }

                    if (listeSituation != null)
                    {
                        // The LINQ filters are deferred and run only when this loop enumerates
                        // them.
                        foreach (var p in listeSituation)
                        {
                            // Each period is converted, and any failure is merged; a failed
                            // conversion is left out while the others continue.
                            var situationBr = ConstruireSituationEchPrest(p, fournisseur);
                            br.Merge(situationBr);
                            if (situationBr.IsSuccess && situationBr.Value != null)
                            {
                                br.Value.Add(situationBr.Value);
                            }
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode permettant de construire un object Echange prestataire des situation
        /// </summary>
        /// <param name="periode">la période servant a construire la situation</param>
        /// <param name="fournisseur">le fournisseur IW</param>
        /// <returns>Un BusinessResult contenant un objet SituationEchangesPrestataire</returns>
        private static BusinessResult<SituationEchangesPrest> ConstruireSituationEchPrest(Periode periode, IFournisseurDonneesEnteteEchange fournisseur)
        {
            BusinessResult<SituationEchangesPrest> br = new BusinessResult<SituationEchangesPrest>() { Value = new SituationEchangesPrest() };

            // The situation start date is the start of the period's exercise, not of the period,
            // so every situation runs from the exercise start to the period's end.
            var exoBr = fournisseur.DonnerExerciceParId(periode.DossierId, periode.ExerciceId);
            br.Merge(exoBr);
            if (exoBr.IsSuccess && exoBr.Value != null)
            {
                br.Value.DtDebut = exoBr.Value.DtDeb;
            }

            // The end date is always the period's own end date, even when the exercise lookup
            // failed and DtDebut is unset.
            br.Value.DtFin = periode.DtFin;

            if (periode.FonctionnelId.HasValue)
            {
                // IdFonctionnel stays at its default when the period has no functional id.
                br.Value.IdFonctionnel = periode.FonctionnelId.Value;
            }
            br.Value.Libelle = periode.Libelle;

            return br;
        }

        /// <summary>
        /// Méthode permettant de construire un object Echange prestataire des exercices
        /// </summary>
        /// <param name="exercice">l'exercice servant a construire mon objet</param>
        /// <returns></returns>
        private static ExerciceEchangesPrest ConstruireExerciceEchPrest(Exercice exercice)
        {
            // Copies only the identifying fields and dates of the exercise for the serialized
            // exercise list.
            return new ExerciceEchangesPrest()
            {
                Code = exercice.Code,
                CodeAlpha = exercice.CodeAlpha,
                DtDeb = exercice.DtDeb,
                DtFin = exercice.DtFin,
                EtatExerciceId = exercice.EtatExerciceId
            };
        }
        #endregion
        #endregion Alimentation de l'entete
        #region Méthodes de lecture de l'entete
        /// <summary>
        /// Extrait le mapping de l'entête
        /// </summary>
        /// <param name="information">L'information à traiter</param>
        /// <param name="infosEntete">Les informations de l'entête</param>
        public static void ExtraireInfosEntetePourEchangePrest(BusinessInfo information, InfosEnteteFichierWWZ infosEntete)
        {
            // Public entry for a single entry: applies only the simple and list parsing of
            // TyperInfosEntete, not the definition-level labels.
            TyperInfosEntete(information, infosEntete);
        }
        public static ContainerRootDescription DeserialiserContainerRootDansWWZPourEchangePrest(DirectoryInfo repertoireTravail)
        {
            // Public wrapper that delegates directly to DeserialiserContainerRoot.
            return DeserialiserContainerRoot(repertoireTravail);
        }

        public static DefinitionFormatV13EchangePrest DonnerDefinitionDepuisInfosReception(
            ContainerRootDescription description, InfosEnteteFichierWWZ infos, ModuleCollection modulesLicence)
        {
            // The definition starts with empty lists so that the label loop and the journal-code
            // step can add to them without null checks.
            DefinitionFormatV13EchangePrest definition = new DefinitionFormatV13EchangePrest
                                                             {
                                                                 ListeDeclarationTvaSelectionnees =
                                                                     new List<DeclarationTVAEchangesPrest>(),
                                                                 ListeJournalId = new List<System.Guid>(),
                                                                 ListeJournalIdFonctionnelRecu = new List<String>(),
                                                                 ListeSituationId = new List<System.Guid>(),
                                                                 ListeSituationsSelectionnees =
                                                                     new List<SituationEchangesPrest>(),
                                                             };

            // The received lists are reset to empty first; a label missing from the file therefore
            // leaves an empty list rather than an earlier value.
            infos.ListeDeclTVARecues = new List<DeclarationTVAEchangesPrest>();
            infos.ListeExoRecus = new List<ExerciceEchangesPrest>();
            infos.ListeJournauxRecus = new List<JournalEchangesPrest>();
            infos.ListeSituationsRecues = new List<SituationEchangesPrest>();

            // With a null description, the definition keeps its defaults and the received lists
            // stay empty.
            if (description != null)
            {
                DateTime dateRecherche;
                Int32 val;

                // License modules are checked once, before the loop; the contract, loan,
                // fixed-asset and stock flags read from the file are kept only when the matching
                // module is active.
                var estModuleContratsactif = DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Contrats);
                var estModuleEmpruntsactif = DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Emprunts);
                var estModuleImmobilisationsactif = DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Immobilisations);
                var estModuleStocksetif = DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Stocks);

                // Entries are handled in file order, and a label repeated in the file overwrites
                // the earlier value.
                foreach (BusinessInfo information in description.BusinessInfos)
                {
                    // Exercise, lock, deletion and filter labels are consumed first by
                    // ExtraireInfosEcriture; only when it returns false is the entry matched
                    // against the general labels.
                    if (!ExtraireInfosEcriture(information, definition))
                    {
                        //Gestion des infos générales
                        if (string.Equals(information.Label, EchangeEnteteV13.CodeDossier))
                        {
                            // A blank or whitespace-only code becomes an empty string, so
                            // CodeDossier is never null after this.
                            definition.CodeDossier = string.IsNullOrWhiteSpace(information.Value) ? string.Empty : information.Value;
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.LibelleDossier))
                        {
                            definition.LibelleDossier = string.IsNullOrWhiteSpace(information.Value) ? string.Empty : information.Value;
                        }

                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiAnalytiqueDemande))
                        {
                            definition.EstParametrageAnalytiqueSelectionne = ParserBooleenBusinessInfo(information.Value);
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiAnalytiqueEcritureDemande))
                        {
                            definition.EstAffectationAnalytiqueEcritureSelectionnee = ParserBooleenBusinessInfo(information.Value);
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiApprosDemande))
                        {
                            definition.EstApprovisionnementsSelectionne = ParserBooleenBusinessInfo(information.Value);
                        }

                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiContratsDemande))
                        {
                            // A contract request from the sender is ignored when the receiver's
                            // license lacks the Contrats module.
                            definition.EstContratsSelectionne = ParserBooleenBusinessInfo(information.Value) && estModuleContratsactif;
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.TypeDonneesContrats))
                        {
                            // A value that does not parse leaves TypeDonneesContrats unchanged,
                            // null by default.
                            if (Int32.TryParse(information.Value, out val))
                            {
                                definition.TypeDonneesContrats = EnumHelper.GetValueOfEnum<ModeMajModule>(val);
                            }
                        }

                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiDeclarationTVADemande))
                        {
                            definition.EstDeclarationsTvaSelectionne = ParserBooleenBusinessInfo(information.Value);
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiDocumentsAssociesDemande))
                        {
                            definition.EstDocumentsAssociesSelectionne = ParserBooleenBusinessInfo(information.Value);
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiEcrituresDemande))
                        {
                            definition.EstEcrituresSelectionne = ParserBooleenBusinessInfo(information.Value);
                        }

                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiEmpruntsDemande))
                        {
                            // Loans follow the same license rule as contracts.
                            definition.EstEmpruntsSelectionne = ParserBooleenBusinessInfo(information.Value) && estModuleEmpruntsactif;
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.TypeDonneesEmprunts))
                        {
                            if (Int32.TryParse(information.Value, out val))
                            {
                                definition.TypeDonneesEmprunts = EnumHelper.GetValueOfEnum<ModeMajModule>(val);
                            }
                        }

                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiImmosDemande))
                        {
                            // Fixed assets need the Immobilisations module on the receiving side.
                            definition.EstImmobilisationsSelectionne = ParserBooleenBusinessInfo(information.Value) && estModuleImmobilisationsactif;
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiToutesImmos))
                        {
                            // Only a "False" value changes the mode, to Societe; "True" leaves
                            // TypeDonneesImmos at its existing value, which matches the writer's
                            // rule that anything but Societe is sent as "True".
                            if(!ParserBooleenBusinessInfo(information.Value))
                                definition.TypeDonneesImmos = ModeMajModule.Societe;
                        }

                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiLettrageDemande))
                        {
                            definition.EstAvecLettrageSelectionne = ParserBooleenBusinessInfo(information.Value);
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiModelesEcrituresDemande))
                        {
                            definition.EstModelesEcrituresSelectionne = ParserBooleenBusinessInfo(information.Value);
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiPointageDemande))
                        {
                            // Reset first, so any value other than "True" gives
                            // AucunPointageTransfere.
                            definition.EstAvecPointageSelectionne = TypePointageTransfere.AucunPointageTransfere;
                            if (ParserBooleenBusinessInfo(information.Value))
                            {
                                definition.EstAvecPointageSelectionne = TypePointageTransfere.AvecEcheanceTresor;
                            }
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiRelevesBancairesDemande))
                        {
                            definition.EstRelevesBancairesSelectionne = ParserBooleenBusinessInfo(information.Value);
                        }

                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiSituationsDemande))
                        {
                            definition.EstSituationsSelectionne = ParserBooleenBusinessInfo(information.Value);
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiStocksDemande))
                        {
                            // Stocks need the Stocks module; supplies, handled above, do not.
                            definition.EstStocksSelectionne = ParserBooleenBusinessInfo(information.Value) && estModuleStocksetif;
                        }

                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiTiersDemande))
                        {
                            definition.EstTiersSelectionne = ParserBooleenBusinessInfo(information.Value);
                        }

                        else if (string.Equals(information.Label, EchangeEnteteV13.EstDeclenchementClotureIndivDemande))
                        {
                            definition.EnvoyerParamCloture = ParserBooleenBusinessInfo(information.Value);
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.DateDerniereSynchro))
                        {
                            // Parsed with the invariant culture, matching how the writer formats
                            // it; unparsable text leaves the date unchanged.
                            if (
                                DateTime.TryParse(information.Value, CultureInfo.InvariantCulture,
                                                  DateTimeStyles.None, out dateRecherche))
                            {
                                definition.DateDerniereSynchro = dateRecherche;
                            }
                        }

                        else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiTableauxActiviteDemande))
                        {
                            // The reverse of the cast on the writing side; this property is set
                            // directly on the definition being rebuilt.
                            definition.EstTableauxActiviteSelectionne = ParserBooleenBusinessInfo(information.Value);
                        }
                        else if (string.Equals(information.Label, EchangeEnteteV13.PerimetreDossierOrigineId))
                        {
                            // An unparsable id gives Guid.Empty rather than an error.
                            definition.PerimetreDossierIdOrigine = ParserGuidBusinessInfo(information.Value);
                        }
                        else
                        {
                            // Labels not handled above, such as the domain codes, versions, dates
                            // and serialized lists, are typed into the InfosEnteteFichierWWZ
                            // instead of the definition.
                            TyperInfosEntete(information, infos);
                        }
                    }
                }
            }

            //Remplissage des codes des journaux reçus dans la définition
            AlimenterJournalDefinitionDepuisInfosEntete(infos, definition);

            // Before returning, the codes of the received journals have been appended to
            // ListeJournalIdFonctionnelRecu, since the journal list is only known once every entry
            // is read.
            return definition;
        }

        /// <summary>
        /// Permet de désérialiser la racine du descripteur
        /// </summary>
        /// <param name="repertoireTravail">Le répertoire de travail</param>
        /// <returns>Retourne la racine désérialisée du descripteur</returns>
        public static ContainerRootDescription DeserialiserContainerRoot(DirectoryInfo repertoireTravail)
        {
            // An empty description is returned when no matching file exists or the file is empty,
            // so callers never get null.
            ContainerRootDescription description = new ContainerRootDescription();
            // Matches by name containment and takes the first such file in the order GetFiles
            // returns them.
            var fichier = repertoireTravail.GetFiles().FirstOrDefault(f => f.Name.Contains(CstEchangePrest.ConteneurDescription));

            if (fichier != null)
            {
                using (StreamReader sr = new StreamReader(Path.Combine(repertoireTravail.FullName, fichier.Name)))
                {
                    // A zero-length file is skipped, leaving the empty description.
                    if (sr.BaseStream.Length > 0)
                    {
                        // Rewinds explicitly before the stream is handed to the deserializer.
                        sr.BaseStream.Position = 0;
                        description = ContainerRootDescriptionHelper.DeserializeDescription(sr.BaseStream, ContainerRootHelper.CurrentVersion);
                    }
                }
            }
            return description;
        }
        #endregion
        #region Méthode d'extraction des informations de l'entête de l'échange prestataire
        /// <summary>
        /// Permet de typer une information d'entête pour l'échagne prestataire à partir d'une BusinessInfo
        /// </summary>
        /// <param name="information">information à lire</param>
        /// <param name="infosEntete">Informations de l'entête</param>
        private static void TyperInfosEntete(BusinessInfo information, InfosEnteteFichierWWZ infosEntete)
        {
            // Both typers compare the label against distinct constants, so at most one of them
            // acts on a given entry.
            TyperInfosEnteteTypeSimple(information, infosEntete);
            TyperInfosEnteteTypeListe(information, infosEntete);
        }

        /// <summary>
        /// Permet de typer une information d'entête de type serialisée pour l'échange prestataire à partir d'une BusinessInfo
        /// </summary>
        /// <param name="information">information à lire</param>
        /// <param name="infosEntete">Informations de l'entête</param>
        private static void TyperInfosEnteteTypeListe(BusinessInfo information, InfosEnteteFichierWWZ infosEntete)
        {
            // Each list label is deserialized; a null or empty result is stored as an empty list,
            // so these properties are never left null by this method.
            if (string.Equals(information.Label, EchangeEnteteV13.ListeExercicesExportes))
            {
                List<ExerciceEchangesPrest> listeExo = SerializeHelper.Deserialize<List<ExerciceEchangesPrest>>(information.Value);

                if (listeExo != null && listeExo.HasElement())
                {
                    infosEntete.ListeExoRecus = listeExo;
                }
                else
                {
                    infosEntete.ListeExoRecus = new List<ExerciceEchangesPrest>();
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.ListeJournauxExportes))
            {
                // JournalEchangesPrest entries carry the codes that
                // AlimenterJournalDefinitionDepuisInfosEntete later copies into the definition.
                var listeJournaux = SerializeHelper.Deserialize<List<JournalEchangesPrest>>(information.Value);

                if (listeJournaux != null && listeJournaux.HasElement())
                {
                    infosEntete.ListeJournauxRecus = listeJournaux;
                }
                else
                {
                    infosEntete.ListeJournauxRecus = new List<JournalEchangesPrest>();
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.ListeSituationsExportees))
            {
                List<SituationEchangesPrest> listeSituation = SerializeHelper.Deserialize<List<SituationEchangesPrest>>(information.Value);

                if (listeSituation != null && listeSituation.HasElement())
                {
                    infosEntete.ListeSituationsRecues = listeSituation;
                }
                else
                {
                    infosEntete.ListeSituationsRecues = new List<SituationEchangesPrest>();
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.ListeDeclarationsTVAExportees))
            {
                List<DeclarationTVAEchangesPrest> listeDeclTva = SerializeHelper.Deserialize<List<DeclarationTVAEchangesPrest>>(information.Value);

                if (listeDeclTva != null && listeDeclTva.HasElement())
                {
                    infosEntete.ListeDeclTVARecues = listeDeclTva;
                }
                else
                {
                    infosEntete.ListeDeclTVARecues = new List<DeclarationTVAEchangesPrest>();
                }
            }
        }

        /// <summary>
        /// Permet de typer une information d'entête de type simple pour l'échange prestataire à partir d'une BusinessInfo
        /// </summary>
        /// <param name="information">information à lire</param>
        /// <param name="infosEntete">Informations de l'entête</param>
        private static void TyperInfosEnteteTypeSimple(BusinessInfo information, InfosEnteteFichierWWZ infosEntete)
        {
            int val;
            // Integer labels are set only when int.TryParse succeeds; otherwise the previous value
            // is kept.
            if (string.Equals(information.Label, EchangeEnteteV13.CodeDomaineClient))
            {
                if (int.TryParse(information.Value, out val))
                {
                    infosEntete.DomaineClientId = val;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.CodeDomainePrest))
            {
                if (int.TryParse(information.Value, out val))
                {
                    infosEntete.DomainePrestId = val;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.DateEchange))
            {
                // The exchange date is parsed with the invariant culture, as written by the
                // sender, and stored as a non-nullable value.
                infosEntete.DateEchange = ParserDateBusinessInfo(information.Value).Value;
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.NumeroVersionClient))
            {
                // Version strings are copied as received, in the three-part major.minor.build form
                // written by the sender.
                infosEntete.NumeroVersionClient = information.Value;
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.NumeroVersionPrest))
            {
                infosEntete.NumeroVersionPrest = information.Value;
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.TailleCompteDossier))
            {
                if (int.TryParse(information.Value, out val))
                {
                    infosEntete.TailleCompte = val;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.VersionGeneration))
            {
                infosEntete.VersionGeneration = information.Value;
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.VersionFichier))
            {
                infosEntete.VersionFichier = information.Value;
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.VersionMini))
            {
                infosEntete.VersionMini = information.Value;
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.TypeDossier))
            {
                infosEntete.TypeDossier = information.Value;
            }

            else if (string.Equals(information.Label, EchangeEnteteV13.DateDerniereClotureDossier))
            {
                // The closing date stays nullable: an entry written without a value gives null
                // here.
                infosEntete.DateDerniereCloture = ParserDateBusinessInfo(information.Value);
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstDossierGC))
            {
                infosEntete.EstDossierGC = ParserBooleenBusinessInfo(information.Value);
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstGestionGereeDossier))
            {
                infosEntete.EstGestionGereeParDossier = ParserBooleenBusinessInfo(information.Value);
            }

            else if (string.Equals(information.Label, EchangeEnteteV13.DateRevisionCollaboratif))
            {
                // Nullable as well, because the sender adds this entry with no value for a dossier
                // that is not a company.
                infosEntete.DateRevisionCollaboratif = ParserDateBusinessInfo(information.Value);
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstSynchroPlateformeActive))
            {
                infosEntete.EstSynchoActive = ParserBooleenBusinessInfo(information.Value);
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.CleConfiancePrestataire))
            {
                // Stored as received; the value is the encrypted form produced by
                // RenseignerCleConfiance, or empty.
                infosEntete.CleConfiancePrestataire = information.Value;
            }
        }

        /// <summary>
        /// Ajout des codes des journaux reçus dans la définition à partir des infos entête
        /// </summary>
        /// <param name="infosEntete">Les infosEntete</param>
        /// <param name="definition">La définition</param>
        private static void AlimenterJournalDefinitionDepuisInfosEntete(InfosEnteteFichierWWZ infosEntete, DefinitionFormatV13EchangePrest definition)
        {
            // Guards against a null header, a missing or empty journal list, and a definition
            // without the code list; any of these leaves the definition unchanged.
            if (infosEntete != null && !infosEntete.ListeJournauxRecus.IsNullOrEmpty() && definition != null && definition.ListeJournalIdFonctionnelRecu != null)
            {
                foreach (var j in infosEntete.ListeJournauxRecus)
                {
                    // Journals are matched by code, not id, since ids are local to the sending
                    // database.
                    definition.ListeJournalIdFonctionnelRecu.Add(j.Code);
                }
            }
        }

       
        /// <summary>
        /// Permet extraire les infos de paramétrage
        /// </summary>
        /// <param name="information">information à lire</param>
        /// <param name="definition">Définition qui est renseignée avec les informations</param>
        /// <returns>Indiquant si c'est une information de paramétrage</returns>
        private static bool ExtraireInfosEcriture(BusinessInfo information, DefinitionFormatV13EchangePrest definition)
        {
            // Returns true when the label belonged to this group, telling the caller to skip the
            // general label chain.
            bool result = true;
            if (string.Equals(information.Label, EchangeEnteteV13.EstVerrouillageMvtsExercice1Demande))
            {
                definition.VerrouillageMvtExo1 = ParserBooleenBusinessInfo(information.Value);
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstVerrouillageMvtsExercice2Demande))
            {
                definition.VerrouillageMvtExo2 = ParserBooleenBusinessInfo(information.Value);
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstSuppressionEcrituresExo1Demandee))
            {
                definition.EstSuppressionEcrituresExercice1Demandee = ParserBooleenBusinessInfo(information.Value);
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstSuppressionEcrituresExo2Demandee))
            {
                definition.EstSuppressionEcrituresExercice2Demandee = ParserBooleenBusinessInfo(information.Value);
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.DateDebutFiltreExercice1))
            {
                // The exercise 1 dates are non-nullable on the definition, so the parsed value is
                // taken directly.
                definition.DateDebutExercice1 = ParserDateBusinessInfo(information.Value).Value;
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.DateFinFiltreExercice1))
            {
                definition.DateFinExercice1 = ParserDateBusinessInfo(information.Value).Value;
            }

            else if (string.Equals(information.Label, EchangeEnteteV13.DateDebutFiltreExercice2))
            {
                // The exercise 2 dates stay nullable because the sender writes them only when a
                // second exercise loaded.
                definition.DateDebutExercice2 = ParserDateBusinessInfo(information.Value);
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.DateFinFiltreExercice2))
            {
                definition.DateFinExercice2 = ParserDateBusinessInfo(information.Value);

                // Receiving a valid exercise 2 end date is what marks the second exercise as
                // selected. A missing or unparsable date leaves EstExercice2Selectionne unchanged.
                if (definition.DateFinExercice2.HasValue)
                {
                    definition.EstExercice2Selectionne = true;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.DateDebutModificationEcritures))
            {
                // The modification filter bounds may each be absent, in which case they remain
                // null.
                definition.DateDebutFiltre = ParserDateBusinessInfo(information.Value);
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.DateFinModificationEcritures))
            {
                definition.DateFinFiltre = ParserDateBusinessInfo(information.Value);
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Méthode permettant de parser le string en entrée vers le type booléen
        /// </summary>
        /// <param name="businessInfo">le string a parser</param>
        /// <returns>un booléen</returns>
        private static bool ParserBooleenBusinessInfo(string businessInfo)
        {
            var convertedValeur = false;
            // bool.TryParse ignores case and surrounding white space, so "True", "false" and "
            // TRUE " all parse; null, empty or any other text gives false.
            bool.TryParse(businessInfo, out convertedValeur);
            return convertedValeur;
        }

        /// <summary>
        /// Méthode permettant de parser le string en entrée vers le type DateTime?
        /// </summary>
        /// <param name="businessInfo">le string a parser</param>
        /// <returns>un DateTime?</returns>
        private static DateTime? ParserDateBusinessInfo(string businessInfo)
        {
            DateTime? dtRecup = null;
            DateTime convertedValeur;

            // Uses the invariant culture to match the writer. Unparsable, empty or null text
            // yields null instead of an exception.
            if (DateTime.TryParse(businessInfo, CultureInfo.InvariantCulture,
                                      DateTimeStyles.None, out convertedValeur))
            {
                dtRecup = convertedValeur;
            }

            return dtRecup;
        }
        /// <summary>
        /// Méthode permettant de parser le string en entrée vers le type GUID
        /// </summary>
        /// <param name="businessInfo">le string a parser</param>
        /// <returns>un Guid</returns>
        private static Guid ParserGuidBusinessInfo(string businessInfo)
        {
            Guid dest;

            Guid origine;
            // Any text that is not a valid Guid, null included, yields Guid.Empty.
            if (System.Guid.TryParse(businessInfo, out origine))
            {
                dest = origine;
            }
            else
            {
                dest = System.Guid.Empty;
            }

            return dest;
        }

        /// <summary>
        /// Méthode publique permettant d'alimenter les informations de l'entete 
        /// </summary>
        /// <param name="definition">Définition appliquée pour l'échanche</param>
        /// <returns></returns>
        public static InfosEnteteFichierExercice AlimenterInfosEnteteFichierExercice(DefinitionFormatV13EchangePrest definition)
        {
            // Builds the exercise part of the header from a definition already rebuilt by the
            // reader, wrapping the non-nullable exercise 1 dates as nullable and passing exercise
            // 2's dates and both deletion flags through unchanged.
            return new InfosEnteteFichierExercice()
            {
                DateDebutExercice1 = new DateTime?(definition.DateDebutExercice1),
                DateFinExercice1 = new DateTime?(definition.DateFinExercice1),
                DateDebutExercice2 = definition.DateDebutExercice2,
                DateFinExercice2 = definition.DateFinExercice2,
                EstSuppressionEcrituresDestinataireExercice1Cochee = definition.EstSuppressionEcrituresExercice1Demandee,
                EstSuppressionEcrituresDestinataireExercice2Cochee = definition.EstSuppressionEcrituresExercice2Demandee,
            };
        }
    }

}
