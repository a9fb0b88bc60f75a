/*
 * Reads transfer preferences from XML nodes into preference objects, and builds the folder paths
 * used for transfer reports and downloaded updates. Each private Recuperer method handles a single
 * XmlNode and the object being filled. It compares the node name, ignoring case, with tag-name
 * fields of the class, and each else-if chain sets at most one property. Unknown tags and values
 * that fail to parse leave the object unchanged. The public path methods build on one another: the
 * data folder, then the report folder, then a subfolder chosen by update type, then site and
 * collaborator codes for collaborative updates, and finally the file name. Missing codes are
 * reported as errors in a BusinessResult rather than thrown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Règles de gestion relatives aux transferts poste/serveur
    /// </summary>
    public static partial class TransfertPSRules
    {

        #region Methodes statiques privees

        /// <summary>
        /// Copies one web-transfer preference value from the node into param. Tag names are
        /// compared with OrdinalIgnoreCase, so "URL" and "url" match the same tag. The first
        /// matching branch wins and the others are not tested. Raw text is taken from InnerXml,
        /// which returns markup, not decoded text: a value written as "a&amp;amp;b" in the file
        /// arrives here still escaped as "a&amp;amp;b". Unlike the collaborative and enumerated
        /// readers below, this method has no empty-content guard, so an empty tag sets a string
        /// property to an empty string.
        /// </summary>
        private static void RecupererPreferenceWebTransfertParBalise(XmlNode node, CO_PrefWebTransf param)
        {
            // Each branch compares against a tag constant declared elsewhere in the partial class;
            // adding a preference means adding both a branch here and a matching branch in
            // RecupererPreferenceWebTransfertVO.
            if (string.Equals(node.Name, TransfertPSRules._baliseUrl, StringComparison.OrdinalIgnoreCase))
            {
                param.UrlServeurWebTransf = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseIdentifiant, StringComparison.OrdinalIgnoreCase))
            {
                param.IdentifiantConnexion = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseMdp, StringComparison.OrdinalIgnoreCase))
            {
                param.MotDePasse = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseForcerDestinataire, StringComparison.OrdinalIgnoreCase))
            {
                // ConversionTexteVersBool is also used with ?? false further down, so it yields a
                // nullable bool. Its result is stored as is here, without a default.
                param.ForcerDestinataire = ConversionTexteVersBool(node.InnerXml);
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseTypeDestinataire, StringComparison.OrdinalIgnoreCase))
            {
                TypeDestinataireTransfert typeDestinataireTransfert;
                // Enum.TryParse with ignoreCase true accepts member names in any case and also
                // numeric strings. When parsing fails, TypeDestinataire keeps its previous value
                // instead of being reset.
                if (Enum.TryParse(node.InnerXml, true, out typeDestinataireTransfert))
                {
                    param.TypeDestinataire = typeDestinataireTransfert;
                }
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseModesEnvoiDefaut, StringComparison.OrdinalIgnoreCase))
            {
                ModeEnvoiTransfert modeEnvoiTransfert;
                if (Enum.TryParse(node.InnerXml, true, out modeEnvoiTransfert))
                {
                    param.ModesEnvoiDefaut = modeEnvoiTransfert;
                }
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseModesEnvoiPossible, StringComparison.OrdinalIgnoreCase))
            {
                // The possible send modes are stored as one ';'-separated string, for example
                // "A;B" for two modes, and converted to a list of ModeEnvoiTransfert values. The
                // default mode above is a single value and is parsed without a separator.
                param.ModesEnvoiPossibles = ConversionTexteVersListEnum<ModeEnvoiTransfert>(node.InnerXml, ';');
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseDictionnairesNonIntegresWebTransfert, StringComparison.OrdinalIgnoreCase))
            {
                // The dictionaries excluded from integration use the same ';' separator as the
                // send modes but stay as plain strings.
                param.DictionnairesNonIntegresWebTransf = ConversionTexteVersListe<string>(node.InnerXml, ';');
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseLocalisationApplicationSuiteEnvoiWebTransfert, StringComparison.OrdinalIgnoreCase))
            {
                param.LocalisationApplicationSuiteEnvoiWebTransf = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseLocalisationApplicationSuiteReceptionWebTransfert, StringComparison.OrdinalIgnoreCase))
            {
                param.LocalisationApplicationSuiteReceptionWebTransf = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseRepertoireStockageFichiersGeneresWebTransfert, StringComparison.OrdinalIgnoreCase))
            {
                param.RepertoireStockageFichiersGeneresWebTransf = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseAjouterCodeCollaborateur, StringComparison.OrdinalIgnoreCase))
            {
                param.AjouterCodeColla = ConversionTexteVersBool(node.InnerXml);
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseGenererUnFichierParDossierWebTransfert, StringComparison.OrdinalIgnoreCase))
            {
                param.GenererUnFichierParDossierWebTransf = ConversionTexteVersBool(node.InnerXml);
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseDestinataire, StringComparison.OrdinalIgnoreCase))
            {
                param.Destinataire = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseDestinataireColla, StringComparison.OrdinalIgnoreCase))
            {
                Guid guidColla;
                // The collaborator recipient must be a valid Guid in any format Guid.TryParse
                // accepts. Anything else, including empty text, leaves DestinataireColla
                // untouched.
                if (Guid.TryParse(node.InnerXml, out guidColla))
                {
                    param.DestinataireColla = guidColla;
                }
            }
        }

        /// <summary>
        /// Reads the "mandatory" flag that goes with each web-transfer preference. The expected
        /// node name is not the bare tag but PreferenceRules.NomProprieteVO formatted with the tag
        /// name. The content is parsed first with bool.TryParse, which accepts "true" or "false" in
        /// any case. If parsing fails, the whole node is skipped whatever its name. The branches
        /// mirror RecupererPreferenceWebTransfertParBalise one for one and must be kept in step
        /// with it.
        /// </summary>
        private static void RecupererPreferenceWebTransfertVO(XmlNode node, CO_PrefWebTransf param)
        {
            bool estObligatoire;
            // Parsing before matching means a name check is only done for nodes whose content is a
            // boolean; "1" or "yes" is not accepted by bool.TryParse and is ignored.
            if (bool.TryParse(node.InnerXml, out estObligatoire))
            {
                // The expected name is rebuilt with string.Format on every comparison, using the
                // current culture, and is then compared ignoring case.
                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseUrl), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstUrlServeurWebTransfObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseIdentifiant), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstIdentifiantConnexionObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseMdp), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstMotDePasseObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseForcerDestinataire), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstForcerDestinataireObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseTypeDestinataire), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstTypeDestinataireObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseModesEnvoiDefaut), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstModesEnvoiDefautObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseModesEnvoiPossible), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstModesEnvoiPossiblesObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseDictionnairesNonIntegresWebTransfert), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstDictionnairesNonIntegresWebTransfObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseLocalisationApplicationSuiteEnvoiWebTransfert), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstLocalisationApplicationSuiteEnvoiWebTransfObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseLocalisationApplicationSuiteReceptionWebTransfert), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstLocalisationApplicationSuiteReceptionWebTransfObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseRepertoireStockageFichiersGeneresWebTransfert), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstRepertoireStockageFichiersGeneresWebTransfObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseAjouterCodeCollaborateur), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstAjouterCodeCollaObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseGenererUnFichierParDossierWebTransfert), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstGenererUnFichierParDossierWebTransfObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseDestinataire), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstDestinataireObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseDestinataireColla), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstDestinataireCollaObligatoire = estObligatoire;
                }
            }
        }

        /// <summary>
        /// Same mandatory-flag reading as RecupererPreferenceWebTransfertVO, but for the edition
        /// preferences. Each Est...Obligatoire property here corresponds to one of the edition tags
        /// handled by the PourValeurEnumere, PourBool and PourString readers.
        /// </summary>
        private static void RecupererPreferenceEditionVO(XmlNode node, CO_PrefDomaineEdition param)
        {
            bool estObligatoire;
            // Non-boolean content causes the node to be ignored entirely, so the mandatory flag
            // keeps its previous value.
            if (bool.TryParse(node.InnerXml, out estObligatoire))
            {
                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseEditionQualiteParDefaut), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstGEQualiteImpressionIdObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseEditionCompressionFichiersPDF), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstCompressionPDFObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseEditionQualiteFichiersPDF), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstQualiteFichierPDFIdObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseEditionAffichageEtatsAtelier), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstAffichageEtatsAtelierObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseEditionRepertoireArchivagePDF), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstRepertoireArchivPDFObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseEditionNomFichierArchivagePDF), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstNomFichierArchivPDFObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseEditionRepertoireFichierPublicationPDF), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstRepertoirePublicationPDFObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseEditionNomFichierPublicationPDF), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstNomFichierPublicationPDFObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseEditionRepertoireFichierGEDPDF), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstRepertoirePDFGEDObligatoire = estObligatoire;
                }
                else if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, TransfertPSRules._baliseEditionNomFichierGEDPDF), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstNomFichierPDFGEDObligatoire = estObligatoire;
                }
            }
        }

        /// <summary>
        /// Reads one edition preference by trying all three typed readers in turn. None of them
        /// returns whether it matched, so all three always run. Each compares the node name only
        /// with its own tags and does nothing otherwise, so in practice one of them, or none, sets
        /// a property.
        /// </summary>
        private static void RecupererPreferenceEditionParBalise(XmlNode node, CO_PrefDomaineEdition param)
        {
            // Only this reader skips empty content. The bool and string readers below also act on
            // empty tags.
            RecupererPreferenceEditionPourValeurEnumere(node, param);

            RecupererPreferenceEditionPourBool(node, param);

            RecupererPreferenceEditionPourString(node, param);
        }

        /// <summary>
        /// Reads one collaborative setting into param. Unlike the web-transfer reader, empty
        /// content is ignored for every tag, so an empty element never clears an existing value.
        /// </summary>
        private static void RecupererParametrageCollaboratifParBalise(XmlNode node, TransPSParamCollaboratif param)
        {
            // string.IsNullOrEmpty does not trim, so content made only of whitespace passes this
            // check and is assigned as is.
            if (!string.IsNullOrEmpty(node.InnerXml))
            {
                if (string.Equals(node.Name, TransfertPSRules._baliseParamCollaEstBaseDediee, StringComparison.OrdinalIgnoreCase))
                {
                    // EstBaseDediee is a plain bool: when the text cannot be converted, the null
                    // result becomes false, so unrecognised text switches the dedicated-base flag
                    // off rather than leaving it unchanged.
                    param.EstBaseDediee = TransfertPSRules.ConversionTexteVersBool(node.InnerXml) ?? false;
                }
                else if (string.Equals(node.Name, TransfertPSRules._baliseParamCollaUrl, StringComparison.OrdinalIgnoreCase))
                {
                    param.Url = node.InnerXml;
                }
                else if (string.Equals(node.Name, TransfertPSRules._baliseParamCollaUrlWindows, StringComparison.OrdinalIgnoreCase))
                {
                    param.UrlInterfaceWindows = node.InnerXml;
                }
                else if (string.Equals(node.Name, TransfertPSRules._baliseParamCollaModePropositionFermetureDossier, StringComparison.OrdinalIgnoreCase))
                {
                    param.ModePropositionFermetureDossier = node.InnerXml;
                }
                else if (string.Equals(node.Name, TransfertPSRules._baliseParamCollaModePropositionOuvertureDossier, StringComparison.OrdinalIgnoreCase))
                {
                    param.ModePropositionOuvertureDossier = node.InnerXml;
                }
            }
        }

        /// <summary>
        /// Handles the two edition preferences stored as integer identifiers, for the default print
        /// quality and the PDF quality. Empty content is skipped before the name is checked.
        /// </summary>
        private static void RecupererPreferenceEditionPourValeurEnumere(XmlNode node, CO_PrefDomaineEdition param)
        {
            if (!string.IsNullOrEmpty(node.InnerXml))
            {
                if (string.Equals(node.Name, TransfertPSRules._baliseEditionQualiteParDefaut, StringComparison.OrdinalIgnoreCase))
                {
                    int qualiteImpressionId;
                    // Int32.TryParse uses the current culture. "3" sets the identifier to 3, while
                    // "abc" or a value beyond the Int32 range leaves it unchanged.
                    if (Int32.TryParse(node.InnerXml, out qualiteImpressionId))
                    {
                        param.GEQualiteImpressionId = qualiteImpressionId;
                    }
                }
                else if (string.Equals(node.Name, TransfertPSRules._baliseEditionQualiteFichiersPDF, StringComparison.OrdinalIgnoreCase))
                {
                    int qualiteFichierPDFId;
                    if (Int32.TryParse(node.InnerXml, out qualiteFichierPDFId))
                    {
                        param.QualiteFichierPDFId = qualiteFichierPDFId;
                    }
                }
            }

        }

        /// <summary>
        /// Handles the two yes/no edition preferences. The converted value is stored even when it
        /// is null, because there is no null-coalescing here unlike EstBaseDediee.
        /// </summary>
        private static void RecupererPreferenceEditionPourBool(XmlNode node, CO_PrefDomaineEdition param)
        {
            if (string.Equals(node.Name, TransfertPSRules._baliseEditionCompressionFichiersPDF, StringComparison.OrdinalIgnoreCase))
            {
                // No empty-content guard: an empty tag is passed to ConversionTexteVersBool, and
                // its result, whatever it is, replaces the current value.
                param.CompressionPDF = ConversionTexteVersBool(node.InnerXml);
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseEditionAffichageEtatsAtelier, StringComparison.OrdinalIgnoreCase))
            {
                param.AffichageEtatsAtelier = ConversionTexteVersBool(node.InnerXml);
            }
        }

        /// <summary>
        /// Handles the edition preferences that are folder paths or file names for PDF archiving,
        /// publishing and the document-management store. Values are copied verbatim from InnerXml,
        /// with no empty check and no path validation.
        /// </summary>
        private static void RecupererPreferenceEditionPourString(XmlNode node, CO_PrefDomaineEdition param)
        {
            // Each directory tag has a matching file-name tag, and the two are read independently,
            // so one can be set without the other.
            if (string.Equals(node.Name, TransfertPSRules._baliseEditionRepertoireArchivagePDF, StringComparison.OrdinalIgnoreCase))
            {
                param.RepertoireArchivPDF = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseEditionNomFichierArchivagePDF, StringComparison.OrdinalIgnoreCase))
            {
                param.NomFichierArchivPDF = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseEditionRepertoireFichierPublicationPDF, StringComparison.OrdinalIgnoreCase))
            {
                param.RepertoirePublicationPDF = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseEditionNomFichierPublicationPDF, StringComparison.OrdinalIgnoreCase))
            {
                param.NomFichierPublicationPDF = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseEditionRepertoireFichierGEDPDF, StringComparison.OrdinalIgnoreCase))
            {
                param.RepertoirePDFGED = node.InnerXml;
            }
            else if (string.Equals(node.Name, TransfertPSRules._baliseEditionNomFichierGEDPDF, StringComparison.OrdinalIgnoreCase))
            {
                param.NomFichierPDFGED = node.InnerXml;
            }
        }

        #endregion

        #region Methodes statiques publiques

        /// <summary>
        /// Construit le chemin d'accès du fichier de rapport de transfert.
        /// </summary>
        /// <param name="cheminDonnees">Chemin des données dans le dossier de travail courant</param>
        /// <returns>Le chemin d'accès du fichier de rapport de transfert</returns>
        public static string ObtientCheminAccesFichierRapport(string cheminDonnees)
        {
            // Returns an empty string rather than null when no data path is given, so callers can
            // test the result with string.IsNullOrEmpty.
            string chemin = string.Empty;
            if (!string.IsNullOrEmpty(cheminDonnees))
            {
                // For example, a data path of D:\Data gives D:\Data\ followed by
                // RepertoireRapportTransfert and SousRepertoireRapportTransfert.
                chemin = Path.Combine(cheminDonnees, TransfertPSRules.RepertoireRapportTransfert, TransfertPSRules.SousRepertoireRapportTransfert);
            }
            return chemin;
        }

        /// <summary>
        /// Construit le chemin d'accès relatif aux mises à jour depuis le dossier de travail courant
        /// </summary>
        /// <param name="cheminDonnees">Chemin des données dans le dossier de travail courant</param>
        /// <returns>Le chemin relatif aux mises à jour depuis le dossier de travail courant</returns>
        public static string ObtientCheminBaseAccesMiseAJour(string cheminDonnees)
        {
            // Same empty-input rule as ObtientCheminAccesFichierRapport. Updates and reports share
            // the RepertoireRapportTransfert parent folder: the report path adds a subfolder,
            // while update paths add a per-type folder to this one.
            string chemin = string.Empty;
            if (!string.IsNullOrEmpty(cheminDonnees))
            {
                chemin = Path.Combine(cheminDonnees, TransfertPSRules.RepertoireRapportTransfert);
            }
            return chemin;
        }

        /// <summary>
        /// Construit le chemin d'accès réseau d'une mise à jour
        /// </summary>
        /// <param name="cheminDonnees"></param>
        /// <param name="miseAJour">Mise à jour concernée</param>
        /// <param name="modeStockageCollab">Mode de stockage collaboratif</param>
        /// <returns>Le chemin relatif à l'enregistrement</returns>
        public static BusinessResult<string> ObtientCheminAccesMiseAJour(string cheminDonnees, MiseAJour miseAJour, ModeStockageCollab modeStockageCollab)
        {
            // Empty data path: returns a successful result with an empty value and adds no error,
            // so callers must check Value as well as IsSuccess. miseAJour is not checked here and
            // is only read by the overload called below.
            if (string.IsNullOrEmpty(cheminDonnees))
            {
                return new BusinessResult<string>() { Value = string.Empty };
            }

            // Builds the base update folder, data path plus report folder, and passes it to the
            // overload that picks the per-type subfolder.
            string cheminMaj = TransfertPSRules.ObtientCheminBaseAccesMiseAJour(cheminDonnees);

            return TransfertPSRules.ObtientCheminAccesMiseAJour(miseAJour, cheminMaj, modeStockageCollab);
        }

        /// <summary>
        /// Construit le chemin d'accès local ou réseau d'une mise à jour
        /// </summary>
        /// <param name="typeMiseAJour">Type de mise à jour à rechercher</param>
        /// <param name="modeStockageCollab">Mode de stockage collaboratif</param>
        /// <param name="cheminBaseRepertoireMaJ">Chemin de base du répertoire de mises à jour</param>
        /// <returns>Le chemin d'accès de la mise à jour</returns>
        public static BusinessResult<string> ObtientCheminRechercheMiseAJour(TypeMiseAJour typeMiseAJour, ModeStockageCollab modeStockageCollab, string cheminBaseRepertoireMaJ)
        {
            // Used for searching, where only the type is known. The result starts with no error
            // and a default value.
            BusinessResult<string> result = new BusinessResult<string>();


            // Si type Dossier Collaboratif, il faut construire le chemin pour obtenir le chemin de base du dossier collaboratif
            if (typeMiseAJour == TypeMiseAJour.DossierCollaboratif)
            {
                // For a collaborative search, the path stops at the collaborative root, without
                // the site or collaborator subfolders, so every site and collaborator folder lies
                // beneath it. This branch does not check cheminBaseRepertoireMaJ for emptiness.
                result.Value = Path.Combine(cheminBaseRepertoireMaJ, TransfertPSRules.RepertoireMajCollab);
            }
            else
            {
                // For other types, a MiseAJour with only TypeMiseAJour set is enough, because the
                // overload reads the codes only in the collaborative case, which is handled above.
                result = TransfertPSRules.ObtientCheminAccesMiseAJour(new MiseAJour() { TypeMiseAJour = typeMiseAJour }, cheminBaseRepertoireMaJ, modeStockageCollab);
            }

            return result;
        }

        /// <summary>
        /// Construit le chemin d'accès local ou réseau d'une mise à jour
        /// </summary>
        /// <param name="miseAJour">Mise à jour concernée</param>
        /// <param name="cheminBaseRepertoireMaJ">Chemin de base du répertoire de mises à jour</param>
        /// <param name="modeStockageCollab">Mode de stockage collaboratif</param>
        /// <returns>Le chemin d'accès dans le répertoire de téléchargement des mises à jour</returns>
        public static BusinessResult<string> ObtientCheminAccesMiseAJour(MiseAJour miseAJour, string cheminBaseRepertoireMaJ, ModeStockageCollab modeStockageCollab)
        {
            // Starts as a successful result with an empty value, which is what is returned when
            // the base folder is missing.
            var chemin = new BusinessResult<string> { Value = string.Empty };

            // An empty base folder returns early without error, so an empty value can mean either
            // "no base folder" or a valid call that produced nothing.
            if (string.IsNullOrEmpty(cheminBaseRepertoireMaJ))
            {
                return chemin;
            }

            var repertoireMaJ = string.Empty;

            // Each update type maps to its own subfolder under the base folder; only the
            // collaborative type adds further levels from the update's codes.
            switch (miseAJour.TypeMiseAJour)
            {
                case TypeMiseAJour.DossierCollaboratif:
                    repertoireMaJ = Path.Combine(cheminBaseRepertoireMaJ, TransfertPSRules.RepertoireMajCollab);
                    // With storage by site, the layout is base\collab\site or
                    // base\collab\site\collaborator. For example, CodeSite "S1" with no CodeColla
                    // gives base\RepertoireMajCollab\S1, and CodeColla "C2" gives
                    // base\RepertoireMajCollab\S1\C2.
                    if (modeStockageCollab == ModeStockageCollab.ParCodeSite)
                    {
                        // si on est sur une mise à jour collaborative et que le mode de stockage est en fonction du site
                        // alors il faut obtenir le code site
                        if (string.IsNullOrEmpty(miseAJour.CodeSite))
                        {
                            // A missing site code is reported as an error, but Value is still set
                            // below to the collaborative root, so callers must test IsSuccess
                            // before using the path.
                            chemin.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecRechercheMaJs, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurStockageParCodeSiteImpossible");
                        }
                        else if (string.IsNullOrEmpty(miseAJour.CodeColla))
                        {
                            // A collaborator code is optional in site mode: without one, the
                            // update goes directly into the site folder.
                            repertoireMaJ = Path.Combine(repertoireMaJ, miseAJour.CodeSite);
                        }
                        else
                        {
                            // Path.Combine inserts the separators. The codes are used as folder
                            // names exactly as they are stored on the update.
                            repertoireMaJ = Path.Combine(repertoireMaJ, miseAJour.CodeSite, miseAJour.CodeColla);
                        }
                    }
                    else
                    {
                        // In any mode other than ParCodeSite, the layout is
                        // base\collab\collaborator, and the collaborator code becomes mandatory;
                        // the site code is ignored.
                        if (string.IsNullOrEmpty(miseAJour.CodeColla))
                        {
                            // The error leaves repertoireMaJ at the collaborative root, which is
                            // the value returned alongside the error.
                            chemin.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecRechercheMaJs, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurStockageParCodeCollaImpossible");
                        }
                        else
                        {
                            // For example, CodeColla "C2" gives base\RepertoireMajCollab\C2.
                            repertoireMaJ = Path.Combine(repertoireMaJ, miseAJour.CodeColla);
                        }
                    }

                    break;
                case TypeMiseAJour.Dossier:
                    repertoireMaJ = Path.Combine(cheminBaseRepertoireMaJ, TransfertPSRules.RepertoireMajDossier);
                    break;
                case TypeMiseAJour.Poste:
                    repertoireMaJ = Path.Combine(cheminBaseRepertoireMaJ, TransfertPSRules.RepertoireMaJPoste);
                    break;
                case TypeMiseAJour.PosteTravail:
                    repertoireMaJ = Path.Combine(cheminBaseRepertoireMaJ, TransfertPSRules.RepertoireMajPosteTravail);
                    break;
                case TypeMiseAJour.Serveur:
                    repertoireMaJ = Path.Combine(cheminBaseRepertoireMaJ, TransfertPSRules.RepertoireMajServeur);
                    break;
                case TypeMiseAJour.Patch:
                    repertoireMaJ = Path.Combine(cheminBaseRepertoireMaJ, TransfertPSRules.RepertoireMajPatch);
                    break;
                case TypeMiseAJour.Setup:
                    repertoireMaJ = Path.Combine(cheminBaseRepertoireMaJ, TransfertPSRules.RepertoireMajSetup);
                    break;
                default:
                    // Any TypeMiseAJour value not listed above, including one added to the
                    // enumeration later, falls back to the RepertoireMajAutre folder instead of
                    // failing.
                    repertoireMaJ = Path.Combine(cheminBaseRepertoireMaJ, TransfertPSRules.RepertoireMajAutre);
                    break;
            }
            // Value is set on every path through the switch, including the error cases, so it is
            // never left empty when the base folder was given.
            chemin.Value = repertoireMaJ;
            return chemin;
        }

        /// <summary>
        /// Construit le chemin de stockage contenant le nom complet du fichier obtenu suite à une mise à jour.
        /// </summary>
        /// <param name="cheminApplication"></param>
        /// <param name="miseAJour">Mise à jour concernée</param>
        /// <param name="modeStockageCollab">Mode de stockage collaboratif</param>
        /// <returns>Le chemin complet avec le nom du fichier compris</returns>
        public static BusinessResult<string> ObtientCheminStockageMiseAJour(string cheminApplication, MiseAJour miseAJour, ModeStockageCollab modeStockageCollab)
        {
            // Gives the full path of the file for an update and creates its folder if needed.
            // Unlike the other path methods, missing arguments throw instead of producing an empty
            // result.
            BusinessResult<string> chemin = new BusinessResult<string>();
            chemin.Value = string.Empty;
            // An empty string is treated like null here and also raises ArgumentNullException with
            // the parameter name.
            if (string.IsNullOrEmpty(cheminApplication))
            {
                throw new ArgumentNullException("cheminApplication", "Sans le chemin de dépard, le stockage ne peut avoir lieu");
            }
            // miseAJour is checked here because the overload called next reads its type and codes
            // without a null check.
            if (miseAJour == null)
            {
                throw new ArgumentNullException("miseAJour", "Sans les inforation sur la mise à jour concernée, le lieu de stockage ne peut pas être définit");
            }

            // cheminApplication is passed as the data path, so the folder is built as the
            // application path, then the report folder, then the per-type subfolder, then any
            // collaborative codes. Merge copies that result's errors into this one.
            BusinessResult<string> cheminAccesMiseAJour = TransfertPSRules.ObtientCheminAccesMiseAJour(cheminApplication, miseAJour, modeStockageCollab);
            chemin.Merge(cheminAccesMiseAJour);

            // The folder is created only when the path was built without error, so a collaborative
            // update with a missing code never creates a partial folder.
            if (chemin.IsSuccess && !string.IsNullOrEmpty(cheminAccesMiseAJour.Value))
            {
                // Directory.CreateDirectory also creates any missing parent folders, so the whole
                // chain down to the per-type folder is created in one call.
                if (!Directory.Exists(cheminAccesMiseAJour.Value))
                {
                    Directory.CreateDirectory(cheminAccesMiseAJour.Value);
                }
            }

            // The file name is appended even when errors were merged, so the returned value must
            // not be used unless IsSuccess is true. The combination goes through
            // SecurePath.SecureCombine rather than Path.Combine.
            chemin.Value = SecurePath.SecureCombine(new string[] { cheminAccesMiseAJour.Value, miseAJour.NomFichier });

            return chemin;
        }

        #endregion

    }
}
