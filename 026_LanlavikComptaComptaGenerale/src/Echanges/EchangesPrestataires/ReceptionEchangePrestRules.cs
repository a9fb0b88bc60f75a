using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Encodage;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public static class ReceptionEchangePrestRules
    {
        /// <summary>
        /// Déplace la sauvegarde tu fichier contenant les sauvegardes étalon dans le dépôt.
        /// </summary>
        /// <param name="repertoireTravailAssistant"> Répertoire de travail de l'assistant.</param>
        /// <param name="repertoireMajBase"> Chemin du dépôt.</param>
        /// <param name="estVersionPrestataire"> Indique si l'échange est fait avec une version prestataire (WCF recette).</param>
        /// <param name="estVersionSuperieur"> Version du dossier supérieure recu.</param>
        /// <param name="estContexteFAH"> Indique si on est en contexte FAH.</param>
        /// <returns> Retourne si la sauvegarde étalon a été trouvée et déplacée dans le dépot.</returns>
        public static bool DeplacerSauvegardeEtalonDansMAJ(DirectoryInfo repertoireTravailAssistant, string repertoireMajBase,
                                                           bool estVersionPrestataire, bool estVersionSuperieur, bool estContexteFAH)
        {
            List<string> listFichier = new List<string>();
            // Nothing is moved in FAH context, for a provider version, for a higher folder
            // version, or when the repository path is empty; in those cases the result is always
            // false.
            if (!estContexteFAH && repertoireTravailAssistant.Exists && !estVersionPrestataire && !estVersionSuperieur && !string.IsNullOrEmpty(repertoireMajBase))
            {
                if (!Directory.Exists(repertoireMajBase))
                {
                    Directory.CreateDirectory(repertoireMajBase);
                }

                // The extension match ignores case, so ".SVG" files are moved too.
                foreach (var fichier in repertoireTravailAssistant.GetFiles().Where(f => f.Name.EndsWith(".svg", true, CultureInfo.CurrentUICulture)))
                {
                    // The copy overwrites any file of the same name in the repository, and the
                    // source is deleted only after the copy succeeds.
                    fichier.CopyTo(Path.Combine(repertoireMajBase, fichier.Name), true);
                    listFichier.Add(Path.Combine(repertoireMajBase, fichier.Name));
                    fichier.Delete();
                }

                if (listFichier.HasElement())
                {
                    // Creates an empty marker file next to the moved backups, only when at least
                    // one backup was moved; an existing marker is emptied.
                    using (File.Create(Path.Combine(repertoireMajBase, "COETALON.MOU")))
                    {
                    }
                }
            }

            return listFichier.HasElement();
        }

        /// <summary>
        /// Construction du .WWDZ
        /// </summary>
        /// <param name="definitionFormatWWZ">Definition format WWZ</param>
        /// <param name="fichierAImporter">Fichier .WWZ recu</param>
        /// <param name="repertoireTravail">répertoire travail de l'assistant</param>
        /// <param name="repertoireMaj">répertoire MAJ</param>
        /// <param name="repertoireDossier">répertoire dossier</param>
        /// <param name="codeDossier">Code du dossier en cours</param>
        /// <param name="estModeFAH">indique si le dossier en cours est en mode FAH</param>
        public static void ConstruireWWDZ(DefinitionFormatV13EchangePrest definitionFormatWWZ, string fichierAImporter, FileSystemInfo repertoireTravail, string repertoireMaj, string repertoireDossier,
            string codeDossier, bool estModeFAH)
        {
            // Suppression des fichiers existant dans le répertoire de travail (sauvegarde des fichiers .wwdz)
            foreach (string fichier in Directory.GetFiles(repertoireTravail.FullName))
            {
                // Clears earlier COFTW and WWZ files from the work folder first, since the whole
                // folder is zipped below and leftovers would end up in the package.
                if (string.Equals(Path.GetFileName(fichier), CstEchangePrest.FichierCOFTW, StringComparison.CurrentCultureIgnoreCase)
                    || string.Equals(Path.GetExtension(fichier), CstEchangePrest.extensionWWZ, StringComparison.CurrentCultureIgnoreCase))
                {
                    File.Delete(fichier);
                }
            }

            // Création du fichier Definition
            var definitionSerialisable = TransformerDefinitionEnDefinitionSerialisable(definitionFormatWWZ);
            XmlSerializer serializer = new XmlSerializer(typeof(DefinitionFormatV13EchangePrestSerialisable));
            // The settings file is written before zipping so it is included; FileMode.Create
            // replaces one left by an earlier run.
            using (FileStream fileStream = new FileStream(Path.Combine(repertoireTravail.FullName, "Definition"), FileMode.Create, FileAccess.Write))
            {
                serializer.Serialize(fileStream, definitionSerialisable);
                fileStream.Flush();
            }

            // Création du fichier .wwdz
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                // Adds the whole work folder, so the package holds every file left in it,
                // including the settings file just written.
                zip.AddDirectory(repertoireTravail.FullName);
                zip.Save(Path.Combine(repertoireMaj, DeterminerNomFichierWWDZ(fichierAImporter, codeDossier) + CstEchangePrest.extensionWWDZ));
            }

            // The received file is removed after packaging, with no critical-error backup; a WWZ
            // file is only deleted when it sits in one of the expected folders.
            SupprimerFichier(new FileInfo(fichierAImporter), repertoireMaj, repertoireDossier, false, estModeFAH);
        }

        /// <summary>
        /// Copies each field into the serializable form; the two versions are stored as arrays
        /// because Version itself does not serialize to XML.
        /// </summary>
        public static DefinitionFormatV13EchangePrestSerialisable TransformerDefinitionEnDefinitionSerialisable(
            DefinitionFormatV13EchangePrest definition)
        {

            DefinitionFormatV13EchangePrestSerialisable definitionResult = new DefinitionFormatV13EchangePrestSerialisable
            {
                CodeClasseTVADeclaration = definition.CodeClasseTVADeclaration,
                CodeCollaborateur = definition.CodeCollaborateur,
                CodeDeviseCourante = definition.CodeDeviseCourante,
                CodeDossier = definition.CodeDossier,
                CodeExercice1 = definition.CodeExercice1,
                CodeExercice2 = definition.CodeExercice2,
                CodeUtilisateurCourant = definition.CodeUtilisateurCourant,
                CollaborateurId = definition.CollaborateurId,
                DateDebutExercice1 = definition.DateDebutExercice1,
                DateDebutExercice2 = definition.DateDebutExercice2,
                DateDebutFiltre = definition.DateDebutFiltre,
                DateFinExercice1 = definition.DateFinExercice1,
                DateFinExercice2 = definition.DateFinExercice2,
                DateFinFiltre = definition.DateFinFiltre,
                DomaineId = definition.DomaineId,
                DossierId = definition.DossierId,
                EntrepriseId = definition.EntrepriseId,
                EnvoyerParamCloture = definition.EnvoyerParamCloture,
                ErreurCritiqueBloquantTraitement = definition.ErreurCritiqueBloquantTraitement,
                EstAffectationAnalytiqueEcritureSelectionnee = definition.EstAffectationAnalytiqueEcritureSelectionnee,
                EstApprovisionnementsSelectionne = definition.EstApprovisionnementsSelectionne,
                EstAvecLettrageSelectionne = definition.EstAvecLettrageSelectionne,
                EstAvecPointageSelectionne = definition.EstAvecPointageSelectionne,
                EstContratsSelectionne = definition.EstContratsSelectionne,
                EstDeclarationsTvaSelectionne = definition.EstDeclarationsTvaSelectionne,
                EstDocumentsAssociesSelectionne = definition.EstDocumentsAssociesSelectionne,
                EstDossierEtalon = definition.EstDossierEtalon,
                EstDossierEtalonStandard = definition.EstDossierEtalonStandard,
                EstDossierGC = definition.EstDossierGC,
                EstEchangeAvecV1260 = definition.EstEchangeAvecV1260,
                EstEchangeWWZ = definition.EstEchangeWWZ,
                EstEcrituresSelectionne = definition.EstEcrituresSelectionne,
                EstEmpruntsSelectionne = definition.EstEmpruntsSelectionne,
                EstExercice2Selectionne = definition.EstExercice2Selectionne,
                EstForceeIntegrationEcritureExercice1Demandee = definition.EstForceeIntegrationEcritureExercice1Demandee,
                EstForceeIntegrationEcritureExercice2Demandee = definition.EstForceeIntegrationEcritureExercice2Demandee,
                EstImmobilisationsSelectionne = definition.EstImmobilisationsSelectionne,
                EstModelesEcrituresSelectionne = definition.EstModelesEcrituresSelectionne,
                EstParametrageAnalytiqueSelectionne = definition.EstParametrageAnalytiqueSelectionne,
                EstRecuperationEcriANouveauExtournesExo1Coche = definition.EstRecuperationEcriANouveauExtournesExo1Coche,
                EstRecuperationEcriANouveauExtournesExo2Coche = definition.EstRecuperationEcriANouveauExtournesExo2Coche,
                EstRelevesBancairesSelectionne = definition.EstRelevesBancairesSelectionne,
                EstRevisionDemande = definition.EstRevisionDemande,
                EstSituationsSelectionne = definition.EstSituationsSelectionne,
                EstStocksSelectionne = definition.EstStocksSelectionne,
                EstSuppressionEcrituresExercice1Demandee = definition.EstSuppressionEcrituresExercice1Demandee,
                EstSuppressionEcrituresExercice2Demandee = definition.EstSuppressionEcrituresExercice2Demandee,
                EstSuppressionPrealableEcritureExo1Coche = definition.EstSuppressionPrealableEcritureExo1Coche,
                EstSuppressionPrealableEcritureExo2Coche = definition.EstSuppressionPrealableEcritureExo2Coche,
                EstTableauxActiviteSelectionne = definition.EstTableauxActiviteSelectionne,
                EstTiersSelectionne = definition.EstTiersSelectionne,
                EstVersionPrestataire = definition.EstVersionPrestataire,
                EstVisaModuleContratPresent = definition.EstVisaModuleContratPresent,
                EstVisaModuleEmpruntPresent = definition.EstVisaModuleEmpruntPresent,
                EstSynchro = definition.EstSynchro,
                Exercice1Id = definition.Exercice1Id,
                Exercice2Id = definition.Exercice2Id,
                FichierSauvegardeErreurCritique = definition.FichierSauvegardeErreurCritique,
                GereGestion = definition.GereGestion,
                InfoEchangeBramerio = definition.InfoEchangeBramerio,
                LibelleDossier = definition.LibelleDossier,
                ListeDeclarationTvaSelectionnees = definition.ListeDeclarationTvaSelectionnees,
                ListeJournalId = definition.ListeJournalId,
                ListeJournalIdFonctionnelRecu = definition.ListeJournalIdFonctionnelRecu,
                ListeSituationId = definition.ListeSituationId,
                ListeSituationsSelectionnees = definition.ListeSituationsSelectionnees,
                PerimetreDomaineId = definition.PerimetreDomaineId,
                PerimetreDossierId = definition.PerimetreDossierId,
                PossedeDroitRevisionAccessIsarevise = definition.PossedeDroitRevisionAccessIsarevise,
                TailleCompteFichier = definition.TailleCompteFichier,
                TailleNumeroCompte = definition.TailleNumeroCompte,
                TailleRadicalTiers = definition.TailleRadicalTiers,
                TypeDocumentsGEDEnvoyes = definition.TypeDocumentsGEDEnvoyes,
                TypeDonneesContrats = definition.TypeDonneesContrats,
                TypeDonneesEmprunts = definition.TypeDonneesEmprunts,
                TypeSelectionJournaux = definition.TypeSelectionJournaux,
                VerrouillageMvtExo1 = definition.VerrouillageMvtExo1,
                VerrouillageMvtExo2 = definition.VerrouillageMvtExo2,
                PerimetreDossierIdOrigine = definition.PerimetreDossierIdOrigine,
                EstContexteFAH = definition.EstContexteFAH,
                EstPfdActive = definition.EstPfdActive,
                VersionGenerationSerialisable = COVersionHelper.SplitToArray(definition.VersionGeneration),
                VersionFichierSerialisable = COVersionHelper.SplitToArray(definition.VersionFichier)
            };
            return definitionResult;
        }

        /// <summary>
        /// Maps the serialized settings back. The collaborative-base flag is read here but is not
        /// written by the method above, so after a round trip it keeps the serializer's default.
        /// </summary>
        public static DefinitionFormatV13EchangePrest TransformerDefinitionSerialisableEnDefinition(DefinitionFormatV13EchangePrestSerialisable definitionSerialisable)
        {
            DefinitionFormatV13EchangePrest definitionResult = new DefinitionFormatV13EchangePrest
            {
                EstBaseCollaborative = definitionSerialisable.EstBaseCollaborative,
                CodeClasseTVADeclaration = definitionSerialisable.CodeClasseTVADeclaration,
                CodeCollaborateur = definitionSerialisable.CodeCollaborateur,
                CodeDeviseCourante = definitionSerialisable.CodeDeviseCourante,
                CodeDossier = definitionSerialisable.CodeDossier,
                CodeExercice1 = definitionSerialisable.CodeExercice1,
                CodeExercice2 = definitionSerialisable.CodeExercice2,
                CodeUtilisateurCourant = definitionSerialisable.CodeUtilisateurCourant,
                CollaborateurId = definitionSerialisable.CollaborateurId,
                DateDebutExercice1 = definitionSerialisable.DateDebutExercice1,
                DateDebutExercice2 = definitionSerialisable.DateDebutExercice2,
                DateDebutFiltre = definitionSerialisable.DateDebutFiltre,
                DateFinExercice1 = definitionSerialisable.DateFinExercice1,
                DateFinExercice2 = definitionSerialisable.DateFinExercice2,
                DateFinFiltre = definitionSerialisable.DateFinFiltre,
                DomaineId = definitionSerialisable.DomaineId,
                DossierId = definitionSerialisable.DossierId,
                EntrepriseId = definitionSerialisable.EntrepriseId,
                EnvoyerParamCloture = definitionSerialisable.EnvoyerParamCloture,
                ErreurCritiqueBloquantTraitement = definitionSerialisable.ErreurCritiqueBloquantTraitement,
                EstAffectationAnalytiqueEcritureSelectionnee = definitionSerialisable.EstAffectationAnalytiqueEcritureSelectionnee,
                EstApprovisionnementsSelectionne = definitionSerialisable.EstApprovisionnementsSelectionne,
                EstAvecLettrageSelectionne = definitionSerialisable.EstAvecLettrageSelectionne,
                EstAvecPointageSelectionne = definitionSerialisable.EstAvecPointageSelectionne,
                EstContratsSelectionne = definitionSerialisable.EstContratsSelectionne,
                EstDeclarationsTvaSelectionne = definitionSerialisable.EstDeclarationsTvaSelectionne,
                EstDocumentsAssociesSelectionne = definitionSerialisable.EstDocumentsAssociesSelectionne,
                EstDossierEtalon = definitionSerialisable.EstDossierEtalon,
                EstDossierEtalonStandard = definitionSerialisable.EstDossierEtalonStandard,
                EstDossierGC = definitionSerialisable.EstDossierGC,
                EstEchangeAvecV1260 = definitionSerialisable.EstEchangeAvecV1260,
                EstEchangeWWZ = definitionSerialisable.EstEchangeWWZ,
                EstEcrituresSelectionne = definitionSerialisable.EstEcrituresSelectionne,
                EstEmpruntsSelectionne = definitionSerialisable.EstEmpruntsSelectionne,
                EstExercice2Selectionne = definitionSerialisable.EstExercice2Selectionne,
                EstForceeIntegrationEcritureExercice1Demandee = definitionSerialisable.EstForceeIntegrationEcritureExercice1Demandee,
                EstForceeIntegrationEcritureExercice2Demandee = definitionSerialisable.EstForceeIntegrationEcritureExercice2Demandee,
                EstImmobilisationsSelectionne = definitionSerialisable.EstImmobilisationsSelectionne,
                EstModelesEcrituresSelectionne = definitionSerialisable.EstModelesEcrituresSelectionne,
                EstParametrageAnalytiqueSelectionne = definitionSerialisable.EstParametrageAnalytiqueSelectionne,
                EstRecuperationEcriANouveauExtournesExo1Coche = definitionSerialisable.EstRecuperationEcriANouveauExtournesExo1Coche,
                EstRecuperationEcriANouveauExtournesExo2Coche = definitionSerialisable.EstRecuperationEcriANouveauExtournesExo2Coche,
                EstRelevesBancairesSelectionne = definitionSerialisable.EstRelevesBancairesSelectionne,
                EstRevisionDemande = definitionSerialisable.EstRevisionDemande,
                EstSituationsSelectionne = definitionSerialisable.EstSituationsSelectionne,
                EstStocksSelectionne = definitionSerialisable.EstStocksSelectionne,
                EstSuppressionEcrituresExercice1Demandee = definitionSerialisable.EstSuppressionEcrituresExercice1Demandee,
                EstSuppressionEcrituresExercice2Demandee = definitionSerialisable.EstSuppressionEcrituresExercice2Demandee,
                EstSuppressionPrealableEcritureExo1Coche = definitionSerialisable.EstSuppressionPrealableEcritureExo1Coche,
                EstSuppressionPrealableEcritureExo2Coche = definitionSerialisable.EstSuppressionPrealableEcritureExo2Coche,
                EstTableauxActiviteSelectionne = definitionSerialisable.EstTableauxActiviteSelectionne,
                EstTiersSelectionne = definitionSerialisable.EstTiersSelectionne,
                EstVersionPrestataire = definitionSerialisable.EstVersionPrestataire,
                EstVisaModuleContratPresent = definitionSerialisable.EstVisaModuleContratPresent,
                EstVisaModuleEmpruntPresent = definitionSerialisable.EstVisaModuleEmpruntPresent,
                EstSynchro = definitionSerialisable.EstSynchro,
                Exercice1Id = definitionSerialisable.Exercice1Id,
                Exercice2Id = definitionSerialisable.Exercice2Id,
                FichierSauvegardeErreurCritique = definitionSerialisable.FichierSauvegardeErreurCritique,
                GereGestion = definitionSerialisable.GereGestion,
                InfoEchangeBramerio = definitionSerialisable.InfoEchangeBramerio,
                LibelleDossier = definitionSerialisable.LibelleDossier,
                ListeDeclarationTvaSelectionnees = definitionSerialisable.ListeDeclarationTvaSelectionnees,
                ListeJournalId = definitionSerialisable.ListeJournalId,
                ListeJournalIdFonctionnelRecu = definitionSerialisable.ListeJournalIdFonctionnelRecu,
                ListeSituationId = definitionSerialisable.ListeSituationId,
                ListeSituationsSelectionnees = definitionSerialisable.ListeSituationsSelectionnees,
                PerimetreDomaineId = definitionSerialisable.PerimetreDomaineId,
                PerimetreDossierId = definitionSerialisable.PerimetreDossierId,
                PossedeDroitRevisionAccessIsarevise = definitionSerialisable.PossedeDroitRevisionAccessIsarevise,
                TailleCompteFichier = definitionSerialisable.TailleCompteFichier,
                TailleNumeroCompte = definitionSerialisable.TailleNumeroCompte,
                TailleRadicalTiers = definitionSerialisable.TailleRadicalTiers,
                TypeDocumentsGEDEnvoyes = definitionSerialisable.TypeDocumentsGEDEnvoyes,
                TypeDonneesContrats = definitionSerialisable.TypeDonneesContrats,
                TypeDonneesEmprunts = definitionSerialisable.TypeDonneesEmprunts,
                TypeSelectionJournaux = definitionSerialisable.TypeSelectionJournaux,
                VerrouillageMvtExo1 = definitionSerialisable.VerrouillageMvtExo1,
                VerrouillageMvtExo2 = definitionSerialisable.VerrouillageMvtExo2,
                PerimetreDossierIdOrigine = definitionSerialisable.PerimetreDossierIdOrigine,
                EstContexteFAH = definitionSerialisable.EstContexteFAH,
                EstPfdActive = definitionSerialisable.EstPfdActive,
                VersionGeneration = COVersionHelper.Parse(definitionSerialisable.VersionGenerationSerialisable),
                VersionFichier = COVersionHelper.Parse(definitionSerialisable.VersionFichierSerialisable)
            };
            return definitionResult;
        }

        /// <summary>
        /// Determiner le nom du fichier de construction .wwdz
        /// </summary>
        /// <param name="fichierAImporter">Fichier .wwz recu</param>
        /// <param name="codeDossier">Code dossier dans le paramétrage</param>
        private static string DeterminerNomFichierWWDZ(string fichierAImporter, string codeDossier)
        {
            string nomFichierWWZ = Path.GetFileNameWithoutExtension(fichierAImporter);

            // The leading segment before the first dash is taken to be the sending folder's code;
            // Split on a non-empty name always returns at least one element.
            if (nomFichierWWZ.Contains("-"))
            {
                string[] fichierExtrait = nomFichierWWZ.Split('-');
                // fichierExtrait[0] ==  codeDossier[dossier recu]
                if (!fichierExtrait.IsNullOrEmpty() && !string.Equals(fichierExtrait[0], codeDossier, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Keeps everything after the first segment, separator included, and swaps only
                    // the leading folder code: "ABC-2024" with code "XYZ" becomes "XYZ-2024".
                    nomFichierWWZ = codeDossier + nomFichierWWZ.Substring(fichierExtrait[0].Length);
                }
            }
            else
            {
                // A name with no dash gets the folder code and a dash added in front, so the
                // package name always starts with the current folder code.
                nomFichierWWZ = codeDossier + "-" + nomFichierWWZ;
            }

            return nomFichierWWZ;
        }



        /// <summary>
        /// Extrait les informations issues du header anniversaire fichier de Format COFTW .
        /// </summary>
        /// <param name="repertoireTravail"> Répertoire de travail de l'assistant.</param>
        /// <param name="cheminFichierOrigine">Le non du fichier d'origine.</param>
        /// <returns>Retourne le résultat avec éventuels messages d'erreurs ou avertissements son header est reconnu els sont trouvés.</returns>
        public static BusinessResult<InfosEnteteFichierCOFTW> ExtraireInfosReceptionFormatCOFTW(FileSystemInfo repertoireTravail, string cheminFichierOrigine)
        {
            var resultat = new BusinessResult<InfosEnteteFichierCOFTW>();
            var infosEntete = new InfosEnteteFichierCOFTW();
            Encoding encodage;
            string cheminFichier = string.Format(CultureInfo.InvariantCulture, Path.Combine(repertoireTravail.FullName, CstEchangePrest.FichierCOFTW));
            infosEntete.Destinataire = TypeDestinataireEchange.Prestataire;

            // The two header lines are read with the default encoding, before the real encoding is
            // known; the body is read again below with the encoding picked here.
            using (StreamReader streamReader = new StreamReader(cheminFichier, Encoding.Default))
            {
                string ligne = streamReader.ReadLine();

                if (ligne.IsNullOrEmpty())
                {
                    resultat.AddError(COBusinessErrorKinds.FichierVide, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.FichierVide", Path.GetFileName(cheminFichierOrigine));
                    return resultat;
                }

                EchangeCOFTWEnteteVersion enteteVersion = new EchangeCOFTWEnteteVersion();
                // A type value of exactly "1" means the body is in the system ANSI code page; any
                // other value, including an empty one, falls back to code page 850.
                if (string.Equals(InterpreteurEchangesRules.DonnerValeurColonneString(ligne, enteteVersion.TypeANSI), "1", StringComparison.Ordinal))
                {
                    encodage = Encoding.Default;
                }
                else
                {
                    // Code page 850 may need a registered encoding provider on .NET Standard, or
                    // GetEncoding throws.
                    encodage = Encoding.GetEncoding(850);
                }

                try
                {
                    // A non-numeric version column is turned into a FormatException with a
                    // user-facing message. An empty column gives null, which the next check
                    // reports as an unrecognized format.
                    infosEntete.VersionFichier = InterpreteurEchangesRules.DonnerValeurColonneInt(ligne, enteteVersion.VersionTortaLiaWin)?.ToString(CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    throw new FormatException("Ce fichier n'est pas reconnu par Tortalia. Il ne peut pas être traité.");
                }

                if (infosEntete.VersionFichier.IsNullOrEmpty())
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ErreurFormatNonReconnu");
                    return resultat;
                }

                ligne = streamReader.ReadLine();

                if (ligne.IsNullOrEmpty())
                {
                    resultat.AddError(COBusinessErrorKinds.FichierVide, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.FichierVide", Path.GetFileName(cheminFichierOrigine));
                    return resultat;
                }

                // Type contenu 12 (Entete de dossier)
                EchangeCOFTWEnteteDossier enteteDossier = new EchangeCOFTWEnteteDossier();

                // Missing account size defaults to 0, which the account-size check later treats as
                // "not given" and lets through.
                infosEntete.TailleCompte = InterpreteurEchangesRules.DonnerValeurColonneInt(ligne, enteteDossier.TailleComptesDossier, 0).Value;

                if (InterpreteurEchangesRules.DonnerValeurColonneString(ligne, enteteDossier.NumDossier) is string numDossier)
                {
                    infosEntete.CodeDossier = numDossier;
                }

                if (InterpreteurEchangesRules.DonnerValeurColonneString(ligne, enteteDossier.LibelleDossier) is string libelleDossier)
                {
                    infosEntete.LibelleDossier = libelleDossier;
                }

                infosEntete.EstComptesModifiable = InterpreteurEchangesRules.DonnerValeurColonneBool(ligne, enteteDossier.MajComptes, false).Value;
                infosEntete.EstJournauxModifiable = InterpreteurEchangesRules.DonnerValeurColonneBool(ligne, enteteDossier.MajJournaux, false).Value;
                infosEntete.EstTvaModifiable = InterpreteurEchangesRules.DonnerValeurColonneBool(ligne, enteteDossier.MajCodesTVA, false).Value;
                infosEntete.EstEclaterProrataModifiable = InterpreteurEchangesRules.DonnerValeurColonneBool(ligne, enteteDossier.EclatementProrata, false).Value;
                infosEntete.EstParametrageAnalytiqueModifiable = InterpreteurEchangesRules.DonnerValeurColonneBool(ligne, enteteDossier.MajAnalytique, false).Value;
                infosEntete.EstCommentairesSelectionne = InterpreteurEchangesRules.DonnerValeurColonneBool(ligne, enteteDossier.TransfertCommentaire, false).Value;
                // Unlike the other flags, this one defaults to true when the column is missing.
                infosEntete.EstParametrageAnalytiqueSelectionne = InterpreteurEchangesRules.DonnerValeurColonneBool(ligne, enteteDossier.MajAffectationsAnalytiqueCpt, true).Value;
            }

            // Reads the whole file again from the top with the chosen encoding, so the header
            // lines are passed to the line-type check as well.
            IEnumerable<string> enumereur = File.ReadLines(Path.GetFullPath(cheminFichier), encodage);

            bool isPremierExercice = true;
            infosEntete.ListeJournauxRecus = new List<JournalEchangesPrest>();
            infosEntete.ListeExoRecus = new List<ExerciceEchangesPrest>();
            foreach (var ligne in enumereur)
            {
                var typeLigne = InterpreteurFormatCOFTWHelper.DonnerTypeLigneCOFTW(ligne);

                if (typeLigne.HasValue)
                {
                    switch (typeLigne.Value)
                    {
                        case TypeLigneCOFTW.Journal:
                            var echangeCOFTWJournal = new EchangeCOFTWJournal();
                            var journalEchange = new JournalEchangesPrest
                            {
                                ClasseEcriture = EchangesRules.DonnerCorrespondanceClasse(InterpreteurEchangesRules.DonnerValeurColonneString(ligne, echangeCOFTWJournal.ClasseJournal)),
                                Code = InterpreteurEchangesRules.DonnerValeurColonneString(ligne, echangeCOFTWJournal.CodeJournal),
                                CptContrepartie = InterpreteurEchangesRules.DonnerValeurColonneString(ligne, echangeCOFTWJournal.CompteContrepartie),
                                DateCloture = InterpreteurEchangesRules.DonnerValeurColonneDate(ligne, echangeCOFTWJournal.DateDerniereCloture, DateTime.MinValue).Value,
                                EstMensuel = InterpreteurEchangesRules.DonnerValeurColonneInt(ligne, echangeCOFTWJournal.EstJournalMensuel, 0).Value == 1,
                                Libelle = InterpreteurEchangesRules.DonnerValeurColonneString(ligne, echangeCOFTWJournal.LibelleJournal),
                                TypeExtourne = EchangesRules.DonnerCorrespondanceTypeExtourne(InterpreteurEchangesRules.DonnerValeurColonneString(ligne, echangeCOFTWJournal.TypeExtourne)),
                                TypeJournal = EchangesRules.DonnerCorrespondanceTypeJournal(InterpreteurEchangesRules.DonnerValeurColonneString(ligne, echangeCOFTWJournal.TypeJournal)).ToString()
                            };

                            infosEntete.ListeJournauxRecus.Add(journalEchange);

                            break;
                        case TypeLigneCOFTW.Exercice:
                            var echangeCOFTWExercice = new EchangeCOFTWExercice();
                            // Records that the file carries exercise lines; later this decides
                            // whether the exercises are checked at all.
                            infosEntete.ExisteLigneExerciceDansFichier = true;
                            var exerciceEchange = new ExerciceEchangesPrest
                            {
                                DtDeb = InterpreteurEchangesRules.DonnerValeurColonneDate(ligne, echangeCOFTWExercice.DtDebut, DateTime.MinValue).Value,
                                DtFin = InterpreteurEchangesRules.DonnerValeurColonneDate(ligne, echangeCOFTWExercice.DtFin, DateTime.MinValue).Value,
                                EtatExerciceId = EnumHelper.GetValueOfEnum<EtatExercice>(InterpreteurEchangesRules.DonnerValeurColonneInt(ligne, echangeCOFTWExercice.EtatExercice, 0).Value)
                            };

                            infosEntete.ListeExoRecus.Add(exerciceEchange);

                            // The first exercise line fills exercise 1. Every later one overwrites
                            // exercise 2, so with three or more exercises only the last one is
                            // kept as exercise 2; all of them still go into the list.
                            if (isPremierExercice)
                            {
                                infosEntete.DateDebutExercice1 = exerciceEchange.DtDeb;
                                infosEntete.DateFinExercice1 = exerciceEchange.DtFin;
                                infosEntete.EstSuppressionEcrituresDestinataireExercice1Cochee = InterpreteurEchangesRules.DonnerValeurColonneBool(ligne, echangeCOFTWExercice.DestructionEcriture, false).Value;
                                isPremierExercice = false;
                            }
                            else
                            {
                                infosEntete.DateDebutExercice2 = exerciceEchange.DtDeb;
                                infosEntete.DateFinExercice2 = exerciceEchange.DtFin;
                                infosEntete.EstSuppressionEcrituresDestinataireExercice2Cochee = InterpreteurEchangesRules.DonnerValeurColonneBool(ligne, echangeCOFTWExercice.DestructionEcriture, false).Value;
                            }

                            break;
                    }
                }
            }

            resultat.Value = infosEntete;

            return resultat;
        }

        /// <summary>
        /// Alimente un InfosFichierEchangePrestataire depuis l'instance d'InfosEnteteFichierCOFTW obtenue par l'extraction deu header d'un fichier.
        /// </summary>
        /// <param name="infosCOFTW">Les informations d'entête d'un fichier envoyé par un client à un prestataire.</param>
        /// <returns>Retourne l'instance initialisée en remplissant les propriétés par celles de l'entête.</returns>
        public static InfosFichierEchangePrestataire AlimenterInfosFichierPourFichierRecuCOFTW(InfosEnteteFichierCOFTW infosCOFTW)
        {
            var infosEchangePrestataire = new InfosFichierEchangePrestataire()
            {
                ListeExercice = new List<ExerciceEchangesPrest>(),
                ListeJournaux = new List<JournalEchangesPrest>(),
                CodeDossier = infosCOFTW.CodeDossier,
                ExisteLigneExercice = infosCOFTW.ExisteLigneExerciceDansFichier,
                LibelleDossier = infosCOFTW.LibelleDossier
            };
            infosEchangePrestataire.ListeExercice.AddRange(infosCOFTW.ListeExoRecus);
            infosEchangePrestataire.ListeJournaux.AddRange(infosCOFTW.ListeJournauxRecus);
            infosEchangePrestataire.TailleCompte = infosCOFTW.TailleCompte;
            infosEchangePrestataire.Version = infosCOFTW.VersionFichier;
            // The received header carries no minimum version, so none is set.
            infosEchangePrestataire.VersionMini = null;

            return infosEchangePrestataire;
        }

        /// <summary>
        /// Traite le fichier à importer
        /// </summary>
        /// <param name="fournisseur">La source des données récupérées en dépôt.</param>
        /// <param name="dossierId">L'id du dossier.</param>
        /// <param name="tailleCompteDossier">La taille des comptes du dossier.</param>
        /// <param name="codeParamDossier">Le code du dossier en cours pingé pour déterminer si le code du dossier reçu est le même que le code du dossier de l'échange, peut être null.</param>
        /// <param name="libelleParamDossier">Le libellé du dossier en cours pingé (lors du dernier échange) pour déterminer si le libelle du dossier reçu est le même que celui du dossier en cours, peut être null.</param>
        /// <param name="infosFichier">Les informations d'entête d'un fichier envoyé par un client à un prestataire.</param>
        /// <param name="contexte">Les informations de contexte de la réception d'échanges prestataire.</param>
        /// <param name="infosExercice">Contient des informations de l'entête fichier d'un échange sur l'exercice 1 ou 2.</param>
        /// <returns>Retourne le résultat de l'analyse.</returns>
        public static BusinessResult ControlerFichierAvantIntegration(IFournisseurDonneesEchanges fournisseur, Guid dossierId, int tailleCompteDossier, string codeParamDossier, string libelleParamDossier,
            InfosFichierEchangePrestataire infosFichier, ContexteEchangePrestataire contexte, IInfosEnteteFichierExercice infosExercice)
        {
            var result = new BusinessResult();

            // With a missing provider, file info or context, no check runs and an empty success
            // comes back.
            if (fournisseur != null && infosFichier != null && contexte != null)
            {
                // Contrôle du libellée et de la cohérence du code et du libellé du dossier.
                result.Merge(ControlerDenominationDossier(fournisseur, dossierId, codeParamDossier, libelleParamDossier, infosFichier, contexte));

                // Each check runs only if all earlier ones passed, so at most one group of errors
                // is reported: label and code, then account size, then version, then exercises.
                if (result.IsSuccess)
                {
                    // Contrôle de la taille des compte du dossier.
                    result.Merge(ControlerTailleCompte(infosFichier.TailleCompte, tailleCompteDossier));

                    if (result.IsSuccess)
                    {
                        // Contrôle de la version du fichier.
                        result.Merge(ControlerVersionFichier(fournisseur, dossierId, infosFichier, contexte));

                        if (result.IsSuccess)
                        {
                            // Contrôle des exercices.
                            result.Merge(ControlerExercices(fournisseur, dossierId, infosFichier, contexte, infosExercice));
                        }
                    }
                }
            }

            return result;
        }

        private static BusinessResult ControlerExercices(IFournisseurDonneesEchanges fournisseur, Guid dossierId, InfosFichierEchangePrestataire infosFichier, ContexteEchangePrestataire contexte, IInfosEnteteFichierExercice infosExercice)
        {
            var result = new BusinessResult();

            if (infosExercice != null && contexte != null && infosFichier != null)
            {
                // Cas 1 : L'echange est fait vers un client
                if (contexte.Destinataire == TypeDestinataireEchange.Client || infosFichier.ExisteLigneExercice)
                    result.Merge(EchangesRules.ControlerExercices(dossierId, contexte.EstPrestataire, infosExercice, infosFichier.ListeExercice, infosFichier.ListeJournaux, contexte.EstControlePrealablePeriodeObligatoire, fournisseur));
                // sinon: l'echange provient d'un client ou d'un prestataire et il n'y a pas de ligne Exercice dans le fichier ==> pas de contrôle.

            }
            return result;
        }

        /// <summary>
        /// Contrôle la version du fichier d'échange reçu.
        /// </summary>
        /// <param name="fournisseur">La source des données récupérées en dépôt.</param>
        /// <param name="dossierId">Id du dossier dans lequel on se trouve.</param>
        /// <param name="infosFichier">Les informations reçues en entête du fichier.</param>
        /// <param name="contexte">Les informations de contexte relatives à l'échange en cours.</param>
        /// <returns>Retourne un résultat avec les éventuelles erreurs trouvées.</returns>
        private static BusinessResult ControlerVersionFichier(IFournisseurDonneesEchanges fournisseur, Guid dossierId, InfosFichierEchangePrestataire infosFichier, ContexteEchangePrestataire contexte)
        {
            BusinessResult result = new BusinessResult();

            if (contexte != null && infosFichier != null)
            {
                // importation "non automatisé"
                if (contexte.Destinataire == TypeDestinataireEchange.Prestataire)
                {
                    // Cas où le dossier est en version inférieure au prestataire
                    var comparerNumeroVersion = new Version(infosFichier.Version.Substring(0, 1) + "." + infosFichier.Version.Substring(1, 2) + "." + infosFichier.Version.Substring(2, 3));

                    // Only a file older than the compatibility number is rejected; an equal or
                    // newer version passes.
                    if (comparerNumeroVersion.CompareTo(new Version(CstEchangePrest.NumeroCompatibiliteCOFTW)) < 0)
                    {
                        // fichier en version inferieure à la version Officine
                        result.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.VersionIncompatible", CstEchangePrest.NumeroCompatibiliteCOFTW);
                    }
                }
                else
                {
                    result.Merge(EchangesRules.ControlerNumeroVersion(dossierId, infosFichier.Version, infosFichier.VersionMini, fournisseur));
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle la taille des comptes du fichier d'échange reçu.
        /// </summary>
        /// <param name="tailleCompteFichier"> Taille du compte d'ecart maximal présent dans les comptes du fichier d'échange reçu.</param>
        /// <param name="tailleCompteDossier">Taille du compte dossier en cours.</param>
        /// <returns>Retourne un résultat avec les éventuelles erreurs trouvées.</returns>
        private static BusinessResult ControlerTailleCompte(int tailleCompteFichier, int tailleCompteDossier)
        {
            var result = new BusinessResult();

            // A file size of 0 means the size is unknown and is never an error. A file with
            // smaller accounts than the folder is accepted; only larger ones are rejected.
            if (tailleCompteFichier != 0 && tailleCompteFichier > tailleCompteDossier)
            {
                result.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.TailleCompteDifferent", tailleCompteDossier, tailleCompteFichier);
            }

            return result;
        }

        /// <summary>
        /// Contrôle la dénomination du dossier du fichier d'échange reçu. Premier controle = contrôle le code du dossier. Deuxième controle = ControlerLibelleDossier
        /// </summary>
        /// <param name="fournisseur"> La source des donées récupérées en dépôt.</param>
        /// <param name="dossierId"> Id du dossier en cours.</param>
        /// <param name="codeParamDossier"> Le code du dossier en cours pingé pour déterminer si le code du dossier reçu est le même que le code du dossier de l'échange, peut être null.</param>
        /// <param name="libelleParamDossier">Le libellé du dossier en cours pingé (lors du dernier échange) pour déterminer si le libelle du dossier reçu est le même que celui du dossier en cours, peut être null.</param>
        /// <param name="infosFichier"> Les informations d'entête relatives aux dossiers et exercices du fichier d'échange reçu</param>
        /// <param name="contexte"> Les informations de contexte relatives à l'échange en cours</param>
        /// <returns> Retourne un résultat avec les éventuelles erreurs trouvées.</returns>
        private static BusinessResult ControlerDenominationDossier(IFournisseurDonneesEchanges fournisseur, Guid dossierId, string codeParamDossier, string libelleParamDossier, InfosFichierEchangePrestataire infosFichier,
                    ContexteEchangePrestataire contexte)
        {
            var result = new BusinessResult();

            if (contexte != null && infosFichier != null)
            {
                // Dans la formule mode fichier, on controle le libellé du dossier et son code
                if (contexte.ModeReception == ModeReceptionEchangePrest.ReceptionFormuleDocAFaire)
                {
                    result.Merge(ControlerCodeLibelleDossier(dossierId, infosFichier.CodeDossier, infosFichier.LibelleDossier, codeParamDossier, libelleParamDossier, fournisseur));
                }
                else if (contexte.Destinataire == TypeDestinataireEchange.Prestataire && contexte.GestionConfirmation)
                {
                    // La formule en mode transmission n'oblige pas le controle par le user donc pour le controle sur libellé, le transfert etant silencieux on ne controle pas le libellé.
                    result.Merge(ControlerCodeDossier(dossierId, infosFichier.CodeDossier, infosFichier.LibelleDossier, codeParamDossier, fournisseur));
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle le code et le libelle du dossier recu.
        /// </summary>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="codeDossierRecu">Code du dossier reçu.</param>
        /// <param name="libelleDossierRecu">Libellé du dossier reçu.</param>
        /// <param name="codeParamDossier">Le code du dossier en cours pingé pour déterminer si le code du dossier reçu est le même que le code du dossier de l'échange, peut être null.</param>
        /// <param name="libelleParamDossier">Le libellé du dossier en cours pingé pour déterminer si le libelle du dossier reçu est le même que celui du fichier, peut être null.</param>
        /// <param name="fournisseur">La source des données WCF du dossier.</param>
        /// <returns>Retourne le résultat du controle</returns>
        private static BusinessResult ControlerCodeLibelleDossier(Guid dossierId, string codeDossierRecu, string libelleDossierRecu, string codeParamDossier, string libelleParamDossier, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult result = new BusinessResult();

            string libelleDossier = string.Empty;
            var chargerLibelleDossier = fournisseur.ChargerLibelleDossier(dossierId);

            result.Merge(chargerLibelleDossier);

            if (chargerLibelleDossier.IsSuccess)
            {
                libelleDossier = chargerLibelleDossier.Value;
            }

            BusinessResult<Dossier> entrepriseBr = fournisseur.DonnerDossier(dossierId);

            result.Merge(entrepriseBr);

            // The code and label checks run only if both loads succeeded; a failed label load
            // marks the result as failed, so those checks are skipped.
            if (result.IsSuccess && entrepriseBr.Value != null)
            {
                // Contrôle le code dossier s'il est premier, 
                if (!string.IsNullOrWhiteSpace(entrepriseBr.Value.Code) && !string.IsNullOrWhiteSpace(codeDossierRecu)
                    && string.Compare(entrepriseBr.Value.Code.Trim(), codeDossierRecu.Trim(), true, CultureInfo.CurrentCulture) != 0)
                {
                    // A differing code only warns when it also differs from the code saved at the
                    // last exchange, or when no such code exists.
                    if (string.IsNullOrWhiteSpace(codeParamDossier) || string.Compare(codeParamDossier.Trim(), codeDossierRecu.Trim(), true, CultureInfo.CurrentCulture) != 0)
                    {
                        result.AddWarning(BusinessErrorKindsCompta.Common.EntrepriseInconnue, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CodeDifferent", entrepriseBr.Value.Code, libelleDossier, codeDossierRecu, libelleDossierRecu);
                    }
                }

                result.Merge(ComparerLibelleDossier(libelleDossierRecu, libelleDossier, libelleParamDossier));
            }

            return result;
        }

        /// <summary>
        /// Contrôle le code du dossier du fichier d'échange reçu.
        /// </summary>
        /// <param name="dossierId">Guid du dossier.</param>
        /// <param name="codeDossierRecu">Code du dossier reçu.</param>
        /// <param name="libelleDossierRecu">Libellé du dossier reçu.</param>
        /// <param name="codeParamDossier">Le code du dossier en cours pingé pour déterminer si le code du dossier reçu est le même que le code du dossier de l'échange, peut être null.</param>
        /// <param name="fournisseur">La source des données WCF du dossier.</param>
        /// <returns>Retourne le résultat du controle</returns>
        private static BusinessResult ControlerCodeDossier(Guid dossierId, string codeDossierRecu, string libelleDossierRecu, string codeParamDossier, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult result = new BusinessResult();

            if (fournisseur != null)
            {
                BusinessResult<Dossier> entrepriseBr = fournisseur.DonnerDossier(dossierId);
                result.Merge(entrepriseBr);

                if (result.IsSuccess)
                {
                    if (entrepriseBr.Value != null)
                    {
                        // lors de l'envoi type transmission on verifie que le code recu est le même que celui en base.
                        if (string.IsNullOrWhiteSpace(codeDossierRecu)
                            || (!string.IsNullOrWhiteSpace(entrepriseBr.Value.Code) && string.Compare(entrepriseBr.Value.Code.Trim(), codeDossierRecu.Trim(), true, CultureInfo.CurrentCulture) != 0
                                && (string.IsNullOrWhiteSpace(codeParamDossier) || string.Compare(codeParamDossier.Trim(), codeDossierRecu.Trim(), true, CultureInfo.CurrentCulture) != 0)))
                        {
                            var libelleDossierChargement = fournisseur.ChargerLibelleDossier(dossierId);
                            result.Merge(libelleDossierChargement);

                            string libelleDossierCharge = libelleDossierChargement.IsSuccessAndNotNull ? libelleDossierChargement.Value : string.Empty;

                            result.AddWarning(BusinessErrorKindsCompta.Common.EntrepriseInconnue, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CodeDifferent", entrepriseBr.Value.Code, libelleDossierCharge, codeDossierRecu, libelleDossierRecu);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Comparer le libellé du dossier du fichier d'échange reçu.
        /// </summary>
        /// <param name="libelle"> Le libellé du dossier reçu</param>
        /// <param name="libelleDossier"> Le libellé du dossier en cours, peut être null</param>
        /// <param name="libelleParamDossier">Le libellé du dossier en cours pingé (lors du dernier échange) </param>
        public static BusinessResult ComparerLibelleDossier(string libelle, string libelleDossier, string libelleParamDossier)
        {
            var result = new BusinessResult();
            // If either label is empty or blank, nothing is compared and no warning is given.
            if (!string.IsNullOrWhiteSpace(libelleDossier) && !string.IsNullOrWhiteSpace(libelle))
            {
                var estLibelleDifferent = false;
                string libelleDossierRecu = libelle.Trim();
                string libelleDossierBellatro = libelleDossier.Trim();
                // When the lengths differ, the shorter label only has to match the end of the
                // longer one, ignoring case: "SARL DUPONT" matches "DUPONT", but "DUPONT SARL"
                // does not.
                if (libelleDossierBellatro.Length != libelleDossierRecu.Length)
                {
                    string libelleDossierArecupere;
                    string libelleDossierARechercher;
                    if (libelleDossierRecu.Length > libelleDossierBellatro.Length)
                    {
                        libelleDossierArecupere = libelleDossierBellatro;
                        libelleDossierARechercher = libelleDossierRecu;
                    }
                    else
                    {
                        libelleDossierArecupere = libelleDossierRecu;
                        libelleDossierARechercher = libelleDossierBellatro;
                    }

                    estLibelleDifferent = !libelleDossierARechercher.EndsWith(libelleDossierArecupere, StringComparison.CurrentCultureIgnoreCase);
                }
                else
                {
                    estLibelleDifferent = string.Compare(libelleDossierBellatro, libelleDossierRecu, StringComparison.CurrentCultureIgnoreCase) != 0;
                }

                if (estLibelleDifferent)
                {
                    // A difference is only reported when it does not equal the label saved at the
                    // last exchange, so a label the user already accepted does not warn again.
                    if (string.IsNullOrWhiteSpace(libelleParamDossier) ||
                        (!string.IsNullOrWhiteSpace(libelle) && string.Compare(libelleParamDossier.Trim(), libelle.Trim(), true, CultureInfo.CurrentCulture) != 0))
                    {
                        result.AddWarning(BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                            string.Format(CultureInfo.InvariantCulture, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.LibelleDifferent"),
                            libelleDossier, libelle);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Donner l'encodage du fichier d'échange COFTW.
        /// </summary>
        /// <param name="cheminFichierCOFTWPortantEncodage"> Chemin du fichier COFTW</param>
        /// <returns>Encodage du fichier d'échange COFTW</returns>
        public static Encoding DonnerEncodageFichierEchangeCOFTW(string cheminFichierCOFTWPortantEncodage)
        {
            Encoding encodage = Encoding.Default;
            var entetePiedCOFTW = new EchangeCOFTWEnteteVersion();

            if (File.Exists(cheminFichierCOFTWPortantEncodage))
            {
                using (StreamReader enumereur = new StreamReader(cheminFichierCOFTWPortantEncodage, Encoding.Default))
                {
                    // Without the file, the default encoding is kept; otherwise the header's type
                    // column decides the encoding.
                    encodage = EncodageCoftw.DonnerEncodage(InterpreteurEchangesRules.DonnerValeurColonneString(enumereur.ReadLine(), entetePiedCOFTW.TypeANSI));
                }
            }

            return encodage;
        }

        /// <summary>
        /// Récupérer  les fichiers créés 
        /// </summary>
        /// <param name="directoryInfo">Répertoire contenant le fichier format COFTW à récupérer</param>
        /// <param name="fullNameFileSetAvecExercice">Chemin de base des fichiers créés</param>
        public static void RecuperationFichierCOFTW(DirectoryInfo directoryInfo, string fullNameFileSetAvecExercice)
        {
            // On determine l'encodage du fichier à importer
            Encoding encodage = DonnerEncodageFichierEchangeCOFTW(Path.Combine(directoryInfo.FullName, CstEchangePrest.FichierCOFTW));

            //Lecture du fichier pour creer les fichiers en fonction du nombre d'exercices
            var enumereur = File.ReadLines(Path.GetFullPath(Path.Combine(directoryInfo.FullName, CstEchangePrest.FichierCOFTW)), encodage);

            // Numbering starts at 1, so the first exercise goes to the base path plus "1".
            int nombreFichier = 1;
            List<string> listePaquet = default;

            //Creation du fichier avec parimetre
            foreach (var ligne in enumereur)
            {
                TypeLigneCOFTW? typeLigne = InterpreteurFormatCOFTWHelper.DonnerTypeLigneCOFTW(ligne);

                if (typeLigne.HasValue && typeLigne.Value == TypeLigneCOFTW.Exercice)
                {
                    // Lines before the first exercise line are never gathered, because the packet
                    // list is still null until then.
                    if (listePaquet != null)
                    {
                        // A new exercise line closes the current packet, so its lines go to the
                        // numbered file and the counter moves on; each exercise ends up in its own
                        // file, suffixed 1, 2 and so on.
                        File.AppendAllLines(fullNameFileSetAvecExercice + nombreFichier.ToString(), listePaquet, encodage);
                        nombreFichier++;
                    }
                    listePaquet = new List<string>
                    {
                        ligne
                    };
                }
                else if (listePaquet != null)
                {
                    listePaquet.Add(ligne);
                }
            }

            //ajoute le reste du paquet dans le dernier fichier
            File.AppendAllLines(fullNameFileSetAvecExercice + nombreFichier.ToString(), listePaquet, encodage);
        }

        /// <summary>
        /// Alimenter la liste des fichiers à réceptionner selon le contexte d'une synchro dossier
        /// </summary>
        /// <param name="listeFichierATraiter">Liste des fichiers déja décompressés (wwdz)</param>
        /// <param name="repertoireMaj">Répertoire MAJ</param>
        /// <param name="repertoireDossier">Répertoire dossier</param>
        /// <param name="masqueFichier">Masque de fichier à traiter</param>
        /// <returns>Liste de fichiers à traiter</returns>
        public static List<FichierEchangesPrest> AlimenterListeFichierAReceptionner(List<string> listeFichierATraiter, string repertoireMaj, string repertoireDossier, string masqueFichier, string codeDossier)
        {
            List<string> listeFichier = new List<string>();
            var listeInfosFichiers = new List<FichierEchangesPrest>();

            if (listeFichierATraiter.IsNullOrEmpty())
            {
                // Only files whose names start with the folder code are picked up, from both the
                // folder directory and the update directory.
                string masque = string.Format(CultureInfo.InvariantCulture, codeDossier + "{0}", masqueFichier);
                if (Directory.Exists(repertoireDossier))
                {
                    listeFichier.AddRange(Directory.GetFiles(repertoireDossier, masque, SearchOption.TopDirectoryOnly));
                }

                if (Directory.Exists(repertoireMaj))
                {
                    listeFichier.AddRange(Directory.GetFiles(repertoireMaj, masque, SearchOption.TopDirectoryOnly));
                }
            }
            else
            {
                foreach (string fichier in listeFichierATraiter)
                {
                    listeFichier.Add(fichier);
                }
            }

            // Vérification et suppression d"un éventuel fichier d"écriture vide.
            VerificationEtSuppressionFichierECRVide(listeFichier);

            foreach (var fichier in listeFichier)
            {
                listeInfosFichiers.Add(new FichierEchangesPrest
                {
                    CheminFichier = fichier,
                    DtCreation = File.GetCreationTime(fichier),
                    Traiter = true
                });
            }

            // Si le masque n'est pas un masque de fichier wwdz et qu'and il y a un fichier wwdz à importer ou pas d'autre choix que de vider la liste alimentée.
            // On n'importe pas le fichier d'origine
            if (!string.Equals(masqueFichier, CstEchangePrest.MasqueWWDZ) && Directory.Exists(repertoireMaj) && Directory.GetFiles(repertoireMaj, string.Format(CultureInfo.InvariantCulture, codeDossier + "{0}", CstEchangePrest.MasqueWWDZ), SearchOption.TopDirectoryOnly).Length != 0)
            {
                listeInfosFichiers = new List<FichierEchangesPrest>();
            }

            return listeInfosFichiers;
        }

        /// <summary>
        /// Vérification et suppression d'un éventuel fichier d'écriture vide.
        /// </summary>
        /// <typeparam name="T">Type de liste des fichiers</typeparam>
        /// <param name="listeFichier">Liste des fichiers à contrôler</param>
        public static void VerificationEtSuppressionFichierECRVide<T>(List<T> listeFichier)
        {
            List<T> listeASupprimer = new List<T>();

            foreach (T fichier in listeFichier)
            {
                string nomFichier = "";

                if (fichier is FichierEchangesPrest fichierEchangesPrest)
                {
                    nomFichier = fichierEchangesPrest.CheminFichier;
                }
                else
                {
                    // Items that are neither a file entry nor a string give null, and
                    // Path.GetExtension(null) returns null, so they are skipped.
                    nomFichier = fichier as string;
                }

                // Only files with an ECR extension and a length of 0 are deleted; FileInfo.Length
                // throws if the file is gone.
                if (string.Equals(Path.GetExtension(nomFichier), CstEchangePrest.extensionECR, StringComparison.OrdinalIgnoreCase) && new FileInfo(nomFichier).Length == 0)
                {
                    listeASupprimer.Add(fichier);
                    File.Delete(nomFichier);
                }
            }

            if (!listeASupprimer.IsNullOrEmpty())
            {
                foreach (var fichierASupprimer in listeASupprimer)
                {
                    // Removal is deferred until after the loop, because changing the list while it
                    // is being enumerated throws.
                    listeFichier.Remove(fichierASupprimer);
                }
            }
        }

        /// <summary>
        /// Suppression du fichier en fin de traitement.
        /// </summary>
        /// <param name="fichierOrigine">fichier origine.</param>
        /// <param name="repertoireMaj"> Mise à jour</param>
        /// <param name="repertoireDossier">Dossier</param>
        /// <param name="estEtatCritique"> Etat critique ou non</param>
        public static void SupprimerFichier(FileInfo fichierOrigine, string repertoireMaj, string repertoireDossier, bool estEtatCritique, bool estModeFAH)
        {
            // The backup is made before the delete so a critical file is kept even when it is then
            // deleted.
            SauvegarderFichierEnErreurCritique(fichierOrigine, repertoireDossier, estEtatCritique, estModeFAH);

            // Read-only or missing files are left in place without an error.
            if (EstFichierASupprimer(fichierOrigine, repertoireMaj, repertoireDossier) && fichierOrigine.Exists && !fichierOrigine.IsReadOnly)
            {
                fichierOrigine.Delete();
            }
        }

        private static bool EstFichierASupprimer(FileInfo fichier, string repertoireMaj, string repertoireDossier)
        {
            bool result = true;

            // Files other than WWZ are always deletable. A WWZ file is deleted only when it sits
            // in the folder directory or in the update directory itself.
            if (string.Equals(fichier.Extension, CstEchangePrest.extensionWWZ, StringComparison.CurrentCultureIgnoreCase))
            {
                result = false;

                // Adding "test" to both sides makes the path comparison ignore a trailing
                // separator on the update path.
                if (string.Equals(fichier.Directory.FullName, repertoireDossier, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.Combine(fichier.Directory.FullName, "test"), Path.Combine(repertoireMaj, "test"), StringComparison.OrdinalIgnoreCase))
                {
                    result = true;
                }
                else
                {
                    // Cas où les wwz sont dans le répertoire frère test lors d'une utilisation de COTRANSFERT
                    DirectoryInfo repertoireManuelMAJ = new DirectoryInfo(Path.Combine(repertoireMaj, "test"));

                    if (string.Equals(Path.Combine(fichier.Directory.FullName, "test"), repertoireManuelMAJ.FullName, StringComparison.OrdinalIgnoreCase))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        private static void SauvegarderFichierEnErreurCritique(FileInfo fichierOrigine, string repertoireDossier, bool estEtatCritique, bool estModeFAH)
        {
            // The single & evaluates both sides. A backup is made only outside FAH mode, in a
            // critical state, and for paths under 256 characters.
            if (!estModeFAH && fichierOrigine.FullName.Length < 256 & estEtatCritique)
            {
                string nomFichierSauvegarde = Path.Combine(repertoireDossier, Path.GetFileNameWithoutExtension(fichierOrigine.FullName) + CstEchangePrest.ExtensionSVG);
                // Any earlier backup is deleted first, because CopyTo without overwrite throws
                // when the target exists.
                if (File.Exists(nomFichierSauvegarde))
                {
                    File.Delete(nomFichierSauvegarde);
                }

                fichierOrigine.CopyTo(nomFichierSauvegarde);
            }
        }
    }
}
