/*
 * Gives the transfer preferences their workstation name, splits a program command line into file
 * name, extension and arguments, and maps each transfer, web transfer and edition preference value
 * to the XML element that stores it. It also chooses between a value read from a file and a value
 * held in base, and turns separator-delimited text into lists of strings or enum values. The
 * methods shown read no fields other than the const element names declared here and the format
 * strings of CstCTransfertPosteServeur. ObtenirArgumentsProgrammeAssocie relies on CombinerTextes
 * to rejoin slices of split text. The three converters return null for any enum value they do not
 * map, so callers must check the result before adding it to a document.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Editions.Preference;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public static partial class TransfertPSRules
    {
        /// <summary>
        /// Section element names of the settings XML. The per-setting element names follow in
        /// groups, and the converters below build XElements named after them, so renaming a
        /// constant changes the XML that is written and read.
        /// </summary>
        private const string BaliseParamImport = "paramImport";
        private const string BaliseParamTps = "paramTps";
        private const string BaliseParamWs = "paramWs";
        private const string BalisePrefTypePoste = "PrefTypePoste";

        /// <summary>
        /// Element names used by ConvertirPreferenceTransfertEnXElement. _baliseUrl is the
        /// exception: only the web transfer converter uses it, and the transfer server URL goes
        /// under _baliseUrlTPS.
        /// </summary>
        private const string _baliseUrl = "UrlServeurWebTransfert";
        private const string _baliseUrlTPS = "UrlAccesServeurCentral";
        private const string _baliseEtiquette = "Etiquette";
        private const string _baliseTypePoste = "TypePoste";
        private const string _baliseSauvegardeRepertoireLocal = "SauvegardeRepertoireLocal";
        private const string _baliseSauvegardeSousRepertoire = "SauvegardeSousRepertoire";
        private const string _baliseSauvegardeDossiers = "SauvegardeDossiers";
        private const string _baliseSauvegardeDossiersModifiesDepuisDerniere = "SauvegardeDossiersModifiesDepuisDerniere";
        private const string _baliseSauvegardeDocumentsAssocies = "SauvegardeDocumentsAssocies";
        private const string _baliseSauvegardeSortieDossier = "SauvegardeSortieDossier";
        private const string _baliseSauvegardeAvantReceptionEchangePrest = "SauvegardeAvantReceptionEchangePrest";
        private const string _baliseSauvegardeAvantClotureDossier = "SauvegardeAvantClotureDossier";
        private const string _baliseNomPoste = "NomPoste";
        private const string _baliseModeTransfert = "ModeTransfert";
        private const string _baliseEnvoiDossiersAutorises = "EnvoiDossiersAutorises";
        private const string _baliseTypeEnvoi = "TypeEnvoi";
        private const string _baliseReceptionDossiersAutorisee = "ReceptionDossiersAutorisee";
        private const string _baliseReceptionMajApresTransfert = "ReceptionMajApresTransfert";
        private const string _baliseLieuSauvegarde = "LieuSauvegarde";
        private const string _baliseNomServeurSauvegarde = "NomServeurSauvegarde";
        private const string _baliseDossiersModifies = "DossiersModifies";
        private const string _baliseDossiersAvecDemandeTravaux = "DossiersAvecDemandeTravaux";
        private const string _baliseReceptionMajApresSauvegarde = "ReceptionMajApresSauvegarde";
        private const string _baliseIntegrationDirecteDossiers = "IntegrationDirecteDossiers";
        private const string _baliseDictionnaireNonIntegres = "DictionnaireNonIntegres";
        private const string _baliseLocalisationApplicationSuiteEnvoi = "LocalisationApplicationSuiteEnvoi";
        private const string _baliseLocalisationApplicationSuiteReception = "LocalisationApplicationSuiteReception";
        private const string _baliseRepertoireStockageFichiersGeneres = "RepertoireStockageFichiersGeneres";
        private const string _baliseGenererUnFichierParDossier = "GenererUnFichierParDossier";
        private const string _baliseReceptionMaj = "ReceptionMaj";
        private const string _baliseServeurReceptionMaj = "ServeurReceptionMaj";
        private const string _baliseNomServeurMaj = "NomServeurMaj";
        private const string _baliseModeStockageCollaborateur = "ModeStockageCollaborateur";
        private const string _baliseSupprimerFichierGEDTransfOriginal = "SupprimerFichierGEDTransfOriginal";
        private const string _baliseDestinatairesRapportBatch = "DestinatairesRapportBatch";
        private const string _baliseUrlAccesServeurLicences = "UrlAccesServeurLicences";
        private const string _baliseEtiquetteBDDLicences = "EtiquetteBDDLicences";

        /// <summary>
        /// Element names used by ConvertirPreferenceWebTransfertEnXElement, together with
        /// _baliseUrl and the shared _baliseAjouterCodeCollaborateur.
        /// </summary>
        private const string _baliseIdentifiant = "IdentifiantConnexion";
        private const string _baliseMdp = "MotDePasse";
        private const string _baliseForcerDestinataire = "ForcerDestinataire";
        private const string _baliseTypeDestinataire = "TypeDestinataire";
        private const string _baliseDestinataire = "Destinataire";
        private const string _baliseModesEnvoiDefaut = "ModesEnvoiDefaut";
        private const string _baliseModesEnvoiPossible = "ModesEnvoiPossibles";
        private const string _baliseDictionnairesNonIntegresWebTransfert = "DictionnairesNonIntegresWebTransfert";
        private const string _baliseLocalisationApplicationSuiteEnvoiWebTransfert = "LocalisationApplicationSuiteEnvoiWebTransfert";
        private const string _baliseLocalisationApplicationSuiteReceptionWebTransfert = "LocalisationApplicationSuiteReceptionWebTransfert";
        private const string _baliseRepertoireStockageFichiersGeneresWebTransfert = "RepertoireStockageFichiersGeneresWebTransfert";
        private const string _baliseAjouterCodeCollaborateur = "AjouterCodeCollaborateur";
        private const string _baliseGenererUnFichierParDossierWebTransfert = "GenererUnFichierParDossierWebTransfert";
        private const string _baliseDestinataireColla = "DestinataireColla";
        private const string _baliseReceptionReleveBancaireOuvertureDossier = "ReceptionReleveBancaireOuvertureDossier";
        private const string _baliseTransfertPatchSetupPosteTravail = "TransfertPatchSetupPosteTravail";
        private const string _baliseReceptionMAJOuvertureApplication = "ReceptionMAJOuvertureApplication";
        private const string _baliseForcerReceptionMAJSetupDispo = "ForcerReceptionMAJSetupDispo";

        /// <summary>
        /// Section and element names for edition settings, used by
        /// ConvertirPreferenceEditionEnXElement.
        /// </summary>
        private const string BaliseParamEdition = "paramEdition";
        private const string _baliseEditionQualiteParDefaut = "QualiteImpressionDefaut";
        private const string _baliseEditionCompressionFichiersPDF = "CompressionFichiersPDF";
        private const string _baliseEditionQualiteFichiersPDF = "QualiteFichiersPDF";
        private const string _baliseEditionAffichageEtatsAtelier = "AffichageEtatsAtelier";
        private const string _baliseEditionRepertoireArchivagePDF = "RepertoireArchivagePDF";
        private const string _baliseEditionNomFichierArchivagePDF = "NomFichierArchivagePDF";
        private const string _baliseEditionRepertoireFichierPublicationPDF = "RepertoireFichierPublicationPDF";
        private const string _baliseEditionNomFichierPublicationPDF = "NomFichierPublicationPDF";
        private const string _baliseEditionRepertoireFichierGEDPDF = "RepertoireFichiersGEDPDF";
        private const string _baliseEditionNomFichierGEDPDF = "NomFichierGEDPDF";

        private const string BaliseParamCollaboratif = "paramCollaboratif";
        private const string _baliseParamCollaEstBaseDediee = "EstBaseDediee";
        private const string _baliseParamCollaUrl = "Url";
        private const string _baliseParamCollaUrlWindows = "UrlWindows";
        private const string _baliseParamCollaModePropositionOuvertureDossier = "ModePropositionOuvertureDossier";
        private const string _baliseParamCollaModePropositionFermetureDossier = "ModePropositionFermetureDossier";

        private const long differenceDateAutoriser = 4500;
        private const char separateurValeur = '|';
        private const string NomFichierSetup = "TORTALIA_CALRELIX_CONNECT_";

        public static string ObtientNomPosteCourant(string idConcept, CO_PrefTransfPS paramsTransfPS)
        {
            // A null or empty id is replaced by Environment.MachineName before the preferences are
            // checked, so the machine name is the fallback when no preference overrides it.
            if (string.IsNullOrEmpty(idConcept))
            {
                idConcept = Environment.MachineName;
            }
            if (paramsTransfPS != null)
            {
                // Only a TypePoste that is set to a value other than Poste overrides the id with
                // NomPoste. A null preferences object or an unset TypePoste keeps the id. Example:
                // with TypePoste = Poste, an empty id gives the machine name; with any other set
                // value the result is NomPoste, even when the caller passed its own id.
                if (paramsTransfPS.TypePoste.HasValue)
                {
                    if (paramsTransfPS.TypePoste.HasValue && paramsTransfPS.TypePoste.Value != TypePoste.Poste)
                    {
                        idConcept = paramsTransfPS.NomPoste;
                    }
                }
            }
            return idConcept;
        }

        /// <summary>
        /// Fonction qui permet d'obtenir les arguments d'un programme (paramètre lors de l'execution d'un fichier( xxx.exe xxxxx --> xxxxx est le paramètre
        /// </summary>
        /// <param name="cheminProgramme">Programme contenant peut-être des paramètres</param>
        /// <param name="nomProgrammeSansArguments">Nom du programme sans paramètre(xxx.exe)</param>
        /// <returns>Paramètre du programme</returns>
        public static string ObtenirArgumentsProgrammeAssocie(string cheminProgramme, out string nomProgrammeSansArguments, out string extension)
        {
            // Splitting on every dot means that dots in folder names also produce segments. The
            // segments before the argument segment are later rejoined with structureNomFichier by
            // CombinerTextes.
            string[] split = cheminProgramme.Split('.');
            string
            arguments = string.Empty;
            // The search starts at segment 1, so a space in the first segment (before any dot) is
            // never taken as the start of the arguments. A segment whose text before its first
            // space still holds a folder separator is part of the path. In the example above,
            // index 2 is the first segment holding a space after the path.
            int indexDebutArguments = split.ToList().FindIndex(1, o => o.Contains(" ") && o.Substring(0, o.IndexOf(' ')).IndexOfAny(new[] { '\\', '/' }) < 0);

            // When no segment after the first has a space outside the path, the last segment is
            // taken as the extension with no arguments. Example: a path with two dots and no space
            // splits into three segments, giving index 2; segments 0 and 1 form the file part and
            // segment 2 is the extension.
            if (indexDebutArguments < 0)
            {
                indexDebutArguments = split.Length - 1;
            }
            // Joins the segments before the argument segment. Trace: "C:\Prog Files\app.exe /x"
            // splits into "C:\Prog Files\app" and "exe /x"; the search finds index 1, so this
            // gives "C:\Prog Files\app" unchanged, since a one-element slice is not formatted.
            string fichierComplet = CombinerTextes(split, 0, indexDebutArguments);
            // on sépare le "nom+extension" des arguments et on compose.
            string[] splitArg = CombinerTextes(split, indexDebutArguments, split.Length).Split(' ');
            // Continuing the trace, the tail "exe /x" splits on spaces into "exe" and "/x". The
            // first word becomes the extension and any further words become the arguments; with no
            // space, arguments stay empty.
            if (splitArg.Length > 1)
            {
                // Without an end index, CombinerTextes joins the words from index 1 to the end
                // with structureAvecEspace. A single extra word such as "/x" comes back unchanged.
                arguments = CombinerTextes(splitArg, 1);
            }
            // The extension is the word before the first space of the tail. The returned name
            // merges the file part and this extension through structureNomFichier, so arguments
            // never appear in it.
            extension = splitArg[0];
            nomProgrammeSansArguments = string.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.structureNomFichier, fichierComplet, splitArg[0]);
            return arguments;
        }

        /// <summary>
        /// Joins elements from indexDebut up to maxValue, which is exclusive. The first element is
        /// taken as it is, and each later one is merged into the running result through a
        /// two-placeholder format string. An array with fewer than two elements returns the empty
        /// string, even for a range that covers its single element, so a command line with no dot
        /// gives an empty file part and extension.
        /// </summary>
        private static string CombinerTextes(string[] textesACombiner, int indexDebut, int indexFin = -1)
        {
            string res = string.Empty;
            if (textesACombiner.GetLength(0) > 1)
            {
                int maxValue;
                string structure = string.Empty;
                // With no end index, the slice runs to the end of the array and elements are
                // merged with structureAvecEspace, as for arguments. With an end index,
                // structureNomFichier is used, as for file-name segments.
                if (indexFin == -1)
                {
                    maxValue = textesACombiner.GetLength(0);
                    structure = CstCTransfertPosteServeur.structureAvecEspace;
                }
                else
                {
                    maxValue = indexFin;
                    structure = CstCTransfertPosteServeur.structureNomFichier;
                }

                for (int i = indexDebut; i < maxValue; i++)
                {
                    // Seeding the result with the first element of the slice puts the format only
                    // between elements. An empty slice (indexDebut >= maxValue) leaves the empty
                    // string.
                    if (i == indexDebut)
                    {
                        res = textesACombiner[i];
                    }
                    else
                    {
                        res = string.Format(CultureInfo.CurrentCulture, structure, res, textesACombiner[i]);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Compares the text with each TypePoste name using string.Equals, which is ordinal and
        /// case-sensitive, and returns the first match. Null, differently cased or unknown text
        /// gives null rather than an exception.
        /// </summary>
        private static TypePoste? ConvertirTexteEnTypePoste(string texteTypePoste)
        {
            Type typeEnum = typeof(TypePoste);
            foreach (TypePoste valeur in Enum.GetValues(typeEnum))
            {
                if (string.Equals(texteTypePoste, Enum.GetName(typeEnum, valeur)))
                {
                    return valeur;
                }
            }
            return null;
        }

        /// <summary>
        /// Permet de générer un élément XML pour une préférence Web Transfert donnée
        /// </summary>
        /// <param name="nomEnum">Type d'un préférence WebTransfert</param>
        /// <param name="valeur">Valeur de la préférence en string</param>
        /// <returns>Element XML de la préférence Web Transfert donnée</returns>
        public static XElement ConvertirPreferenceWebTransfertEnXElement(PrefWebTranfert nomEnum, string valeur)
        {
            // Maps one web transfer preference to its element, with valeur as text content; a null
            // valeur yields an empty element, since LINQ to XML ignores null content. A new
            // PrefWebTranfert member needs a case here, or it produces no element.
            switch (nomEnum)
            {
                case PrefWebTranfert.UrlWebTransfert:
                    return new XElement(_baliseUrl, valeur);
                case PrefWebTranfert.Identifiant:
                    return new XElement(_baliseIdentifiant, valeur);
                case PrefWebTranfert.MotDePasse:
                    return new XElement(_baliseMdp, valeur);
                case PrefWebTranfert.ForcerDestinataire:
                    return new XElement(_baliseForcerDestinataire, valeur);
                case PrefWebTranfert.TypeDestinataire:
                    return new XElement(_baliseTypeDestinataire, valeur);
                case PrefWebTranfert.Destinataire:
                    return new XElement(_baliseDestinataire, valeur);
                case PrefWebTranfert.ModesEnvoiDefaut:
                    return new XElement(_baliseModesEnvoiDefaut, valeur);
                case PrefWebTranfert.ModesEnvoiPossibles:
                    return new XElement(_baliseModesEnvoiPossible, valeur);
                case PrefWebTranfert.DictionnaireNonIntegreDossier:
                    return new XElement(_baliseDictionnairesNonIntegresWebTransfert, valeur);
                case PrefWebTranfert.LocalisationApplicationEnvoi:
                    return new XElement(_baliseLocalisationApplicationSuiteEnvoiWebTransfert, valeur);
                case PrefWebTranfert.LocalisationApplicationReception:
                    return new XElement(_baliseLocalisationApplicationSuiteReceptionWebTransfert, valeur);
                case PrefWebTranfert.TypeStockageFichierGenere:
                    return new XElement(_baliseRepertoireStockageFichiersGeneresWebTransfert, valeur);
                // Same element name as the one the transfer converter writes for
                // PrefTransfertsPosteServeur.AjouterCodeCollaborateur, so both preference sets
                // store that option under one name.
                case PrefWebTranfert.AjouterCodeCollaborateur:
                    return new XElement(_baliseAjouterCodeCollaborateur, valeur);
                case PrefWebTranfert.FichierGenereDansPostTravail:
                    return new XElement(_baliseGenererUnFichierParDossierWebTransfert, valeur);
                case PrefWebTranfert.EmailDestinataireCOLLA:
                    return new XElement(_baliseDestinataireColla, valeur);
                // Unmapped values return null instead of throwing, and the caller must skip such a
                // result.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Permet de générer un élément XML pour une préférence d'envoi vers Post-Travail
        /// </summary>
        /// <param name="nomEnum">Type d'une préférence d'envoi vers Post-Travail</param>
        /// <param name="valeur">Valeur de la préférence en string</param>
        /// <returns>Element XML de la préférence d'envoi vers Post-Travail donnée</returns>
        public static XElement ConvertirPreferenceTransfertEnXElement(PrefTransfertsPosteServeur nomEnum, string valeur)
        {
            // Same pattern as the web transfer converter, for the workstation-server transfer
            // preferences: one case per mapped enum value, the string value as content, and null
            // for anything else.
            switch (nomEnum)
            {
                // UrlServeurSuite maps to _baliseUrlTPS, not to _baliseUrl, which belongs to the
                // web transfer settings.
                case PrefTransfertsPosteServeur.UrlServeurSuite:
                    return new XElement(_baliseUrlTPS, valeur);
                case PrefTransfertsPosteServeur.TypePoste:
                    return new XElement(_baliseTypePoste, valeur);
                case PrefTransfertsPosteServeur.Etiquette:
                    return new XElement(_baliseEtiquette, valeur);
                case PrefTransfertsPosteServeur.AjouterCodeCollaborateur:
                    return new XElement(_baliseAjouterCodeCollaborateur, valeur);
                case PrefTransfertsPosteServeur.DestinatairesRapportBatch:
                    return new XElement(_baliseDestinatairesRapportBatch, valeur);
                case PrefTransfertsPosteServeur.DictionnaireNonIntegreDossier:
                    return new XElement(_baliseDictionnaireNonIntegres, valeur);
                case PrefTransfertsPosteServeur.DossiersAvecDemandeTravaux:
                    return new XElement(_baliseDossiersAvecDemandeTravaux, valeur);
                case PrefTransfertsPosteServeur.DossiersModifies:
                    return new XElement(_baliseDossiersModifies, valeur);
                case PrefTransfertsPosteServeur.EnvoiDossiersAutorises:
                    return new XElement(_baliseEnvoiDossiersAutorises, valeur);
                case PrefTransfertsPosteServeur.EtiquetteBDDLicences:
                    return new XElement(_baliseEtiquetteBDDLicences, valeur);
                case PrefTransfertsPosteServeur.FichierGenereDansPostTravail:
                    return new XElement(_baliseGenererUnFichierParDossier, valeur);
                case PrefTransfertsPosteServeur.IntegrationDirecteDossiers:
                    return new XElement(_baliseIntegrationDirecteDossiers, valeur);
                case PrefTransfertsPosteServeur.LieuSauvegarde:
                    return new XElement(_baliseLieuSauvegarde, valeur);
                case PrefTransfertsPosteServeur.LocalisationApplicationEnvoi:
                    return new XElement(_baliseLocalisationApplicationSuiteEnvoi, valeur);
                case PrefTransfertsPosteServeur.LocalisationApplicationReception:
                    return new XElement(_baliseLocalisationApplicationSuiteReception, valeur);
                case PrefTransfertsPosteServeur.ModeTransfert:
                    return new XElement(_baliseModeTransfert, valeur);
                case PrefTransfertsPosteServeur.NomPoste:
                    return new XElement(_baliseNomPoste, valeur);
                case PrefTransfertsPosteServeur.NomServeurMaj:
                    return new XElement(_baliseNomServeurMaj, valeur);
                case PrefTransfertsPosteServeur.NomServeurSauvegarde:
                    return new XElement(_baliseNomServeurSauvegarde, valeur);
                case PrefTransfertsPosteServeur.ReceptionDossiersAutorisee:
                    return new XElement(_baliseReceptionDossiersAutorisee, valeur);
                case PrefTransfertsPosteServeur.ReceptionMaj:
                    return new XElement(_baliseReceptionMaj, valeur);
                case PrefTransfertsPosteServeur.ReceptionMajApresSauvegarde:
                    return new XElement(_baliseReceptionMajApresSauvegarde, valeur);
                case PrefTransfertsPosteServeur.ReceptionMajApresTransfert:
                    return new XElement(_baliseReceptionMajApresTransfert, valeur);
                // Enum and element names differ here, as they also do for
                // FichierGenereDansPostTravail, TypeStockageCollaborateur and
                // UrlServeurAutorisationAcces. When matching stored XML back to a preference, look
                // up the case rather than relying on the name.
                case PrefTransfertsPosteServeur.TypeStockageFichierGenere:
                    return new XElement(_baliseRepertoireStockageFichiersGeneres, valeur);
                case PrefTransfertsPosteServeur.SauvegardeAvantClotureDossier:
                    return new XElement(_baliseSauvegardeAvantClotureDossier, valeur);
                case PrefTransfertsPosteServeur.SauvegardeAvantReceptionEchangePrestataire:
                    return new XElement(_baliseSauvegardeAvantReceptionEchangePrest, valeur);
                case PrefTransfertsPosteServeur.SauvegardeDocumentsAssocies:
                    return new XElement(_baliseSauvegardeDocumentsAssocies, valeur);
                case PrefTransfertsPosteServeur.SauvegardeDossiers:
                    return new XElement(_baliseSauvegardeDossiers, valeur);
                case PrefTransfertsPosteServeur.SauvegardeDossiersModifiesDepuisDerniereSauvegarde:
                    return new XElement(_baliseSauvegardeDossiersModifiesDepuisDerniere, valeur);
                case PrefTransfertsPosteServeur.SauvegardeRepertoireLocal:
                    return new XElement(_baliseSauvegardeRepertoireLocal, valeur);
                case PrefTransfertsPosteServeur.SauvegardeSortieDossier:
                    return new XElement(_baliseSauvegardeSortieDossier, valeur);
                case PrefTransfertsPosteServeur.SauvegardeSousRepertoire:
                    return new XElement(_baliseSauvegardeSousRepertoire, valeur);
                case PrefTransfertsPosteServeur.ServeurReceptionMaj:
                    return new XElement(_baliseServeurReceptionMaj, valeur);
                case PrefTransfertsPosteServeur.TypeEnvoi:
                    return new XElement(_baliseTypeEnvoi, valeur);
                case PrefTransfertsPosteServeur.TypeStockageCollaborateur:
                    return new XElement(_baliseModeStockageCollaborateur, valeur);
                case PrefTransfertsPosteServeur.SupprimerFichierGEDTransfOriginal:
                    return new XElement(_baliseSupprimerFichierGEDTransfOriginal, valeur);
                case PrefTransfertsPosteServeur.UrlServeurAutorisationAcces:
                    return new XElement(_baliseUrlAccesServeurLicences, valeur);
                case PrefTransfertsPosteServeur.ReceptionReleveBancaireOuvertureDossier:
                    return new XElement(_baliseReceptionReleveBancaireOuvertureDossier, valeur);
                case PrefTransfertsPosteServeur.TransfertPatchSetupPosteTravail:
                    return new XElement(_baliseTransfertPatchSetupPosteTravail, valeur);
                case PrefTransfertsPosteServeur.ReceptionMAJOuvertureApplication:
                    return new XElement(_baliseReceptionMAJOuvertureApplication, valeur);
                case PrefTransfertsPosteServeur.ForcerReceptionMAJSetupDispo:
                    return new XElement(_baliseForcerReceptionMAJSetupDispo, valeur);

                // Unmapped transfer preferences give null, so adding an enum member without a case
                // here writes nothing for it.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Permet de générer un élément XML pour une préférence d'édition donnée
        /// </summary>
        /// <param name="nomEnum">Type d'une préférence d'édition</param>
        /// <param name="valeur">Valeur de la préférence en string</param>
        /// <returns>Element XML de la préférence d'édition donnée</returns>
        public static XElement ConvertirPreferenceEditionEnXElement(TypeParametrageEdition nomEnum, string valeur)
        {
            // Enum names and element names differ throughout. For example,
            // EditionsIdQualiteImpressionPDF writes QualiteImpressionDefaut and
            // EditionsIdQualifiantPDF writes QualiteFichiersPDF.
            switch (nomEnum)
            {
                case TypeParametrageEdition.EditionsIdQualiteImpressionPDF:
                    return new XElement(_baliseEditionQualiteParDefaut, valeur);
                case TypeParametrageEdition.EditionsCompressionPDF:
                    return new XElement(_baliseEditionCompressionFichiersPDF, valeur);
                case TypeParametrageEdition.EditionsIdQualifiantPDF:
                    return new XElement(_baliseEditionQualiteFichiersPDF, valeur);
                case TypeParametrageEdition.EditionsActivationFormatEtatsAtelier:
                    return new XElement(_baliseEditionAffichageEtatsAtelier, valeur);
                case TypeParametrageEdition.EditionsRepertoireArchive:
                    return new XElement(_baliseEditionRepertoireArchivagePDF, valeur);
                case TypeParametrageEdition.EditionsNomExportArchive:
                    return new XElement(_baliseEditionNomFichierArchivagePDF, valeur);
                case TypeParametrageEdition.EditionsRepertoirePublication:
                    return new XElement(_baliseEditionRepertoireFichierPublicationPDF, valeur);
                case TypeParametrageEdition.EditionsNomExportPublication:
                    return new XElement(_baliseEditionNomFichierPublicationPDF, valeur);
                case TypeParametrageEdition.EditionsRepertoirePDFGED:
                    return new XElement(_baliseEditionRepertoireFichierGEDPDF, valeur);
                case TypeParametrageEdition.EditionsNomFichierPDFGED:
                    return new XElement(_baliseEditionNomFichierGEDPDF, valeur);
                // Unmapped edition settings give null, as in the other two converters.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Permet d'affecter la valeur de la préférence
        /// </summary>
        /// <typeparam name="T">Type attendu</typeparam>
        /// <param name="valeurEnBase">Valeur en base</param>
        /// <param name="valeurFichier">Valeur du fichier à comparer</param>
        /// <returns>Valeur du paramètre.</returns>
        public static T AffecterParametrage<T>(T valeurEnBase, T valeurFichier)
        {
            // The value from the file wins unless it is null or an empty string, in which case the
            // value held in base is returned. Examples: ("A", "") gives "A", ("A", "B") gives "B",
            // and with int? (5, null) gives 5.
            T valRetour = default(T);
            // For a non-nullable value type T this null test is always true, so the file value is
            // returned even when it is the default: (5, 0) gives 0. Only strings are checked for
            // emptiness, and a string of spaces still wins.
            if ((valeurFichier != null)
                && (valeurFichier.GetType() != typeof(string)
                    || ((valeurFichier.GetType() == typeof(string)) && !System.String.IsNullOrEmpty(valeurFichier.ToString())
                    )
                ))
            {
                valRetour = valeurFichier;
            }
            else
            {
                valRetour = valeurEnBase;
            }
            return valRetour;
        }
		
		/// <summary>
        /// Méthode pour convertir un texte en liste pour les types complexes.
        /// </summary>
        /// <typeparam name="T">Type a convertir</typeparam>
        /// <param name="texte">Texte à convertir</param>
        /// <param name="separateur">Caractère de séparation</param>
        /// <returns>Liste à partir du texte</returns>
        public static List<T> ConversionTexteVersListe<T>(string texte, char separateur) where T : class
        {
            // Each non-empty piece is cast to T through object. The cast succeeds only when T is
            // string or a reference type that string converts to, such as object; otherwise
            // InvalidCastException is thrown on the first piece. A null texte throws at Split.
            List<T> liste = new List<T>();
            string[] tabTexte = texte.Split(separateur);
            if (tabTexte.Length != 0)
            {
                foreach (string valtab in tabTexte)
                {
                    // Empty pieces from doubled, leading or trailing separators are dropped, and
                    // pieces with spaces are kept as they are. Example: "a||b|" with '|' gives
                    // ["a", "b"].
                    if (!string.IsNullOrEmpty(valtab))
                    {
                        liste.Add((T)(object)valtab);
                    }
                }
            }
            return liste;
        }

        /// <summary>
        /// Méthode pour convertir un texte en liste pour les types énumération.
        /// </summary>
        /// <typeparam name="T">Type a convertir</typeparam>
        /// <param name="texte">Texte à convertir</param>
        /// <param name="separateur">Caractère de séparation</param>
        /// <returns>Liste à partir du texte</returns>
        public static List<T> ConversionTexteVersListEnum<T>(string texte, char separateur)
            where T : struct
        {
            // T must be an enum type: Enum.TryParse throws ArgumentException for any other struct
            // once it reaches a non-empty piece. Example with TypePoste: "Poste||Inconnu" gives
            // [Poste], skipping the empty piece and the unknown name.
            List<T> liste = new List<T>();
            string[] tabTexte = texte.Split(separateur);
            if (tabTexte.Length != 0)
            {
                T enumVal;
                foreach (string valtab in tabTexte)
                {
                    // TryParse here is case-sensitive and also accepts numeric text, so "7" is
                    // added as the value 7 even if no member has that value. Names that fail to
                    // parse are dropped silently instead of stopping the conversion.
                    if (!string.IsNullOrEmpty(valtab) && Enum.TryParse(valtab, out enumVal))
                    {
                        liste.Add(enumVal);
                    }
                }
            }
            return liste;
        }

    }
}
