using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions.Preference;
using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Règles métiers des paramétrages de transferts poste serveur
    /// </summary>
    public static partial class TransfertPSRules
    {
        /// <summary>
        /// Lecture texte en Bool
        /// </summary>
        /// <param name="text"> the text </param>
        /// <returns> bool </returns>
        public static bool? ConversionTexteVersBool(string text)
        {
            bool val;
            // bool.TryParse ignores case and surrounding whitespace, so "True", " false " and
            // "FALSE" all parse. Empty, null or unparsable text gives null rather than false, so
            // callers can tell "absent" from "false".
            bool parsingResult = bool.TryParse(text, out val);
            if (string.IsNullOrEmpty(text) || !parsingResult)
            {
                return null;
            }

            return val;
        }

        /// <summary>
        /// on récupère la balise principale
        /// </summary>
        /// <param name="doc"> représente toutes les informations du fichier </param>
        /// <param name="baliseRacine"> représente la balise principale </param>
        /// <returns> Renvoi l'analyse d'une balise </returns>
        private static BusinessResult<XmlNode> AnalyseBalisePrincipale(XmlDocument doc, string baliseRacine)
        {
            BusinessResult<XmlNode> result = new BusinessResult<XmlNode>();
            // Only the first element with this tag name is used, wherever it sits in the document.
            // Any later ones are ignored.
            XmlNodeList lst = doc.GetElementsByTagName(baliseRacine);
            if (lst.Count == 0)
            {
                // The missing tag name goes into the message so the user can see which root was
                // expected.
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurManqueBalise", baliseRacine);
            }
            else
            {
                result.Value = lst[0];
            }

            // A root tag with no children counts as an error. EstNouvelleVersion relies on this,
            // so an empty import root is treated as an old-format file.
            if (result.IsSuccess && result.Value != null && !result.Value.HasChildNodes)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurAucuneDonneeSousParamPS");
            }

            return result;
        }

        /// <summary>
        /// Enregistrement du fichier des paramétrages de Transfert Poste-Serveur
        /// </summary>
        /// <param name="elements"> Liste des préférences de Transferts Poste Serveur </param>
        /// <param name="dossierDeGeneration"> Chemin dans lequel on stocke le fichier de paramétrages </param>
        /// <param name="nomFichierParametrage"> Nom du fichier que l'on souhaite enregistrer dans le dossier Client </param>
        /// <param name="modeTransfert">Mode de transfert.</param>
        /// <param name="typePoste"> type de poste que l'on souhaite enregistrer les paramètres </param>
        /// <returns> <see cref="BusinessResult" /> </returns>
        public static BusinessResult EnregistrerFichierParametrage(
            List<XElement> elements,
            DirectoryInfo dossierDeGeneration,
            string nomFichierParametrage,
            ModeTransf modeTransfert,
            TypePoste typePoste)
        {
            BusinessResult result = new BusinessResult();
            // An empty or null file name does nothing and still returns success.
            if (!string.IsNullOrEmpty(nomFichierParametrage))
            {
                XDocument doc = null;
                // With null elements the document stays null, and SauvegarderFichierParametrage
                // then writes nothing. The result is still success, with no file on disk.
                if (elements != null)
                {
                    // Only TransfertPosteServeur gets the import root; every other mode is written
                    // under the web-transfer root. Reading must use the same root, or
                    // AnalyseBalisePrincipale reports the tag as missing.
                    string baliseRacine = modeTransfert == ModeTransf.TransfertPosteServeur ? BaliseParamImport : BaliseParamWs;
                    // The workstation type is always the first child, ahead of the supplied
                    // elements. ConstruitEntitePrefImportAPartirXML reads it back
                    // case-insensitively.
                    doc = new XDocument(
                        new XDeclaration("1.0", "UTF-8", null),
                    new XElement(
                                baliseRacine,
                                new XElement(BalisePrefTypePoste, typePoste),
                                from element in elements select element));
                }

                result.Merge(SauvegarderFichierParametrage(dossierDeGeneration, nomFichierParametrage, doc));
            }

            return result;
        }

        /// <summary>
        /// Renvoi le <see cref="BusinessResult{TBusinessEntity}"/> de type string dont <see cref="BusinessResult{TBusinessEntity}.Value"/> contient le nom du fichier en fonction du type de poste et du moyen de transfert.
        /// </summary>
        /// <param name="modetransf">Moyen de transfert: via poste-serveur ou web-transfert.</param>
        /// <param name="typePoste">Poste Serveur ou poste Client.</param>
        /// <returns>Le nom du fichier en fonction du type de poste et du moyen de transfert.</returns>
        public static BusinessResult<string> ObtenirNomFichier(ModeTransf modetransf, TypePoste typePoste)
        {
            // Value starts empty, so an unknown workstation type returns an empty name together
            // with the error. Callers must check IsSuccess before combining it into a path.
            BusinessResult<string> ret = new BusinessResult<string>() { Value = string.Empty };
            switch (typePoste)
            {
                case TypePoste.Poste:
                    // For each workstation type, every mode other than TransfertPosteServeur maps
                    // to the web-transfer file.
                    if (modetransf == ModeTransf.TransfertPosteServeur)
                    {
                        ret.Value = NomFichierParametrageTransfertP;
                    }
                    else
                    {
                        ret.Value = NomFichierParametrageWebTransfertP;
                    }

                    break;

                case TypePoste.Serveur:
                    if (modetransf == ModeTransf.TransfertPosteServeur)
                    {
                        ret.Value = NomFichierParametrageTransfertS;
                    }
                    else
                    {
                        ret.Value = NomFichierParametrageWebTransfertS;
                    }

                    break;

                default:
                    ret.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurTypePoste");
                    break;
            }

            return ret;
        }

        /// <summary>
        /// OuvreDocumentXml
        /// </summary>
        /// <param name="nomCompletFichier"> chemin du fichier </param>
        /// <param name="notFoundExceptionHandling">Action pour gérer les exceptions de type <see cref="DirectoryNotFoundException" /> et <see cref="FileNotFoundException" /> </param>
        /// <returns> Renvoi le document XML </returns>
        private static BusinessResult<XmlDocument> OuvreDocumentXml(string nomCompletFichier, Action<BusinessResult> notFoundExceptionHandling)
        {
            BusinessResult<XmlDocument> result = new BusinessResult<XmlDocument>();
            XmlDocument doc = new XmlDocument();
            try
            {
                using (XmlTextReader reader = new XmlTextReader(nomCompletFichier))
                {
                    // With no resolver, external DTDs and entities named in the file are not
                    // fetched while loading.
                    reader.XmlResolver = null;
                    doc.Load(reader);
                }
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is XmlException)
            {
                // Only InvalidOperationException and XmlException are mapped to a format error here. Other
                // exceptions raised while loading reach the caller.
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurFormatFichierParametrage", nomCompletFichier);
            }
            catch (DirectoryNotFoundException)
            {
                // The caller supplies the error, so a missing folder and a missing file give the
                // same message, and each file kind can word it differently.
                notFoundExceptionHandling(result);
            }
            catch (FileNotFoundException)
            {
                notFoundExceptionHandling(result);
            }

            // Value is set only when no error was added. A failed load therefore never hands back
            // a partly loaded document.
            if (result.IsSuccess)
            {
                result.Value = doc;
            }

            return result;
        }


        #region Créations des documents XML de type A en fonction des paramètres fournis

        /// <summary>
        /// Récupère les préférences dans la Préférence <see cref="CO_PrefWebTransf" />
        /// </summary>
        /// <param name="preferences"> the preferences </param>
        /// <returns> <see cref="List{T}" /> </returns>
        public static List<XElement> CreationElementDocumentXML(CO_PrefWebTransf preferences)
        {
            List<XElement> elements = null;
            if (preferences != null)
            {
                PropertyInfo[] properties = preferences.GetType().GetProperties();
                Dictionary<string, PrefWebTranfert> lienNomPropEnum = new Dictionary<string, PrefWebTranfert>();
                // The capacity covers one element per property plus one spare.
                elements = new List<XElement>(properties.Length + 1);
                PrefWebTranfert enumVal = PrefWebTranfert.LocalCacheConfigDir;
                bool estParametrageEdition = false;
                StringBuilder sb = new StringBuilder();
                // The VO name format is split around "{0}" into its text before and after the
                // placeholder. Both parts must be non-empty, otherwise nomBrutProVo[1] is out of
                // range.
                string[] nomBrutProVo = Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceRules.NomProprieteVO.Split(new string[] { "{0}" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (PropertyInfo property in properties)
                {
                    sb.Clear();
                    string name = property.Name;
                    object value = property.GetValue(preferences);
                    // A property carrying the preference attribute defines an identifier. Its name
                    // is recorded so that its VO counterpart, found later, can reuse it.
                    PreferenceBaseAttribute att = (PreferenceBaseAttribute)property.GetCustomAttribute(typeof(PreferenceBaseAttribute), inherit: true);
                    if (att != null)
                    {
                        enumVal = ((IPreferenceAttribut<PrefWebTranfert>)att).EnumIdentifiant;
                        // Dictionary.Add throws if two properties share a name. Property names on
                        // one type are unique, so this only guards the VO registration below.
                        lienNomPropEnum.Add(name, enumVal);
                        estParametrageEdition = false;
                    }
                    else
                    {
                        // Stripping the VO prefix and suffix from an unmarked property's name
                        // gives back the base property name. For example, with a format "A{0}B",
                        // property "AUrlB" becomes "Url".
                        sb.Append(name);
                        sb.Replace(nomBrutProVo[0], string.Empty);
                        sb.Replace(nomBrutProVo[1], string.Empty);
                        // A match needs the base property to come earlier in reflection order. If
                        // there is no match, enumVal and estParametrageEdition keep the values
                        // from the previous property.
                        if (lienNomPropEnum.ContainsKey(sb.ToString()))
                        {
                            enumVal = lienNomPropEnum[sb.ToString()]; ;
                            // The VO property is registered as well, mapped to the same
                            // identifier.
                            lienNomPropEnum.Add(property.Name, lienNomPropEnum[sb.ToString()]);
                            estParametrageEdition = true;
                        }
                    }

                    // Any value becomes text through Convertir: null becomes "", and collections
                    // become ";"-separated text. A null element from the converter is simply not
                    // added.
                    XElement newElement = ConvertirPreferenceWebTransfertEnXElement(enumVal, Convertir(value));
                    if (newElement != null)
                    {
                        if (estParametrageEdition)
                        {
                            // A VO element gets its tag wrapped in the VO format, e.g. "Url" with
                            // "A{0}B" becomes "AUrlB". This lets the reader recognise it through
                            // RegexProprieteVO.
                            newElement.Name = string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, newElement.Name);
                        }

                        elements.Add(newElement);
                    }
                }
            }

            return elements;
        }

        /// <summary>
        /// Récupère les paramètres dans le paramétrage <see cref="TransPSParamCollaboratif" />
        /// </summary>
        /// <param name="preferences"> the preferences </param>
        /// <returns> <see cref="List{T}" /> </returns>
        public static List<XElement> CreationElementDocumentXML(TransPSParamCollaboratif preferences)
        {
            List<XElement> elements = null;
            if (preferences != null)
            {
                // The collaborative settings are written as a fixed set of five tags. They are
                // read back tag by tag, so order does not matter on reading.
                elements = new List<XElement>
                {
                    new XElement(_baliseParamCollaEstBaseDediee, preferences.EstBaseDediee),
                    new XElement(_baliseParamCollaUrl, preferences.Url),
                    new XElement(_baliseParamCollaUrlWindows, preferences.UrlInterfaceWindows),
                    new XElement(_baliseParamCollaModePropositionOuvertureDossier, preferences.ModePropositionOuvertureDossier),
                    new XElement(_baliseParamCollaModePropositionFermetureDossier, preferences.ModePropositionFermetureDossier),
                };
            }

            return elements;
        }

        /// <summary>
        /// Récupère les préférences dans la Préférence <see cref="CO_PrefTransfPS" />
        /// </summary>
        /// <param name="preferences"> the preferences </param>
        /// <returns> <see cref="List{T}" /> </returns>
        public static List<XElement> CreationElementDocumentXML(CO_PrefTransfPS preferences)
        {
            List<XElement> elements = null;
            if (preferences != null)
            {
                PropertyInfo[] properties = preferences.GetType().GetProperties();
                Dictionary<string, PrefTransfertsPosteServeur> lienNomPropEnum = new Dictionary<string, PrefTransfertsPosteServeur>();
                // Same name-matching scheme as for web-transfer preferences, applied to the
                // poste-serveur preference type.
                elements = new List<XElement>(properties.Length + 1);
                PrefTransfertsPosteServeur enumVal = PrefTransfertsPosteServeur.TypePoste;
                bool estParametrageEdition = false;
                StringBuilder sb = new StringBuilder();
                string[] nomBrutProVo = PreferenceRules.NomProprieteVO.Split(new string[] { "{0}" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (PropertyInfo property in properties)
                {
                    sb.Clear();
                    string name = property.Name;
                    object value = property.GetValue(preferences);
                    PreferenceBaseAttribute att = (PreferenceBaseAttribute)property.GetCustomAttribute(typeof(PreferenceBaseAttribute), inherit: true);
                    if (att != null)
                    {
                        enumVal = ((IPreferenceAttribut<PrefTransfertsPosteServeur>)att).EnumIdentifiant;
                        lienNomPropEnum.Add(name, enumVal);
                        estParametrageEdition = false;
                    }
                    else
                    {
                        sb.Append(name);
                        // The same two-part VO format applies here, so both parts must be
                        // non-empty.
                        sb.Replace(nomBrutProVo[0], string.Empty);
                        sb.Replace(nomBrutProVo[1], string.Empty);
                        // The VO property must follow its base property in reflection order to be
                        // linked to it.
                        if (lienNomPropEnum.ContainsKey(sb.ToString()))
                        {
                            enumVal = lienNomPropEnum[sb.ToString()]; ;
                            lienNomPropEnum.Add(property.Name, lienNomPropEnum[sb.ToString()]);
                            estParametrageEdition = true;
                        }
                    }

                    XElement newElement = ConvertirPreferenceTransfertEnXElement(enumVal, Convertir(value));
                    if (newElement != null)
                    {
                        if (estParametrageEdition)
                        {
                            // The VO tag name is built with the same format the reader matches
                            // through RegexProprieteVO.
                            newElement.Name = string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, newElement.Name);
                        }

                        elements.Add(newElement);
                    }
                }
            }

            return elements;
        }

        /// <summary>
        /// Récupère les préférences dans la Préférence <see cref="CO_PrefDomaineEdition" />
        /// </summary>
        /// <param name="preferences">
        /// the preferences
        /// </param>
        /// <returns>
        /// <see cref="List{T}" />
        /// </returns>
        public static List<XElement> CreationElementDocumentXML(CO_PrefDomaineEdition preferences)
        {
            List<XElement> elements = null;

            // Null preferences return null rather than an empty list, the same as the other
            // overloads.
            if (preferences == null)
            {
                return elements;
            }

            PropertyInfo[] properties = preferences.GetType().GetProperties();
            Dictionary<string, TypeParametrageEdition> lienNomPropEnum = new Dictionary<string, TypeParametrageEdition>();
            elements = new List<XElement>(properties.Length + 1);
            TypeParametrageEdition enumVal = TypeParametrageEdition.DateDerniereTransferee;
            bool estVO = false;
            StringBuilder sb = new StringBuilder();
            string[] nomBrutProVo = PreferenceRules.NomProprieteVO.Split(new string[] { "{0}" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (PropertyInfo property in properties)
            {
                sb.Clear();
                string name = property.Name;
                object value = property.GetValue(preferences);
                PreferenceBaseAttribute att = (PreferenceBaseAttribute)property.GetCustomAttribute(typeof(PreferenceBaseAttribute), inherit: true);
                if (att != null)
                {
                    enumVal = ((IPreferenceAttribut<TypeParametrageEdition>)att).EnumIdentifiant;
                    lienNomPropEnum.Add(name, enumVal);
                    estVO = false;
                }
                else
                {
                    sb.Append(name);
                    sb.Replace(nomBrutProVo[0], string.Empty);
                    sb.Replace(nomBrutProVo[1], string.Empty);
                    // If there is no base match, enumVal and estVO keep the previous property's
                    // values.
                    if (lienNomPropEnum.ContainsKey(sb.ToString()))
                    {
                        enumVal = lienNomPropEnum[sb.ToString()];
                        lienNomPropEnum.Add(property.Name, lienNomPropEnum[sb.ToString()]);
                        estVO = true;
                    }
                }

                // The element is built and named, then added only if the converter returns one.
                ConstruitEtAjouteElementDansListeElements(elements, enumVal, estVO, value);
            }

            return elements;
        }

        /// <summary>
        /// Permet de créer un élement XML due à la Préférence <see cref="CO_PrefDomaineEdition" /></summary>
        /// <param name="elements">List des élements XML</param>
        /// <param name="prefEnum">L'entité <see cref="TypeParametrageEdition" /></param>
        /// <param name="estVO">si l'entité passée en paramètre est une VO </param>
        /// <param name="valeur">La valeur de l'attribut</param>
        private static void ConstruitEtAjouteElementDansListeElements(List<XElement> elements, TypeParametrageEdition prefEnum, bool estVO, object valeur)
        {
            XElement newElement = ConvertirPreferenceEditionEnXElement(prefEnum, Convertir(valeur));
            if (newElement != null)
            {
                if (estVO)
                {
                    // VO elements are renamed with the shared VO format so the reader routes them
                    // to RecupererPreferenceEditionVO.
                    newElement.Name = string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, newElement.Name);
                }

                elements.Add(newElement);
            }
        }

        /// <summary>
        /// Crée la balise des paramètres de transfert poste serveur à partir de la liste d'éléments XML
        /// </summary>
        /// <param name="elements">Liste d'élements XML</param>
        /// <returns>L'élement XML <see cref="XElement"/></returns>
        public static XElement CreationElementParamTransfPS(List<XElement> elements)
        {
            // Old-format files use this tag as their root. The new format nests it under the
            // import root.
            return new XElement(BaliseParamTps, elements);
        }

        /// <summary>
        /// Crée la balise des paramètres d'édition à partir de la liste d'éléments XML
        /// </summary>
        /// <param name="elements">Liste d'élements XML</param>
        /// <returns>L'élement XML <see cref="XElement"/></returns>
        public static XElement CreationElementParamEdition(List<XElement> elements)
        {
            return new XElement(BaliseParamEdition, elements);
        }

        /// <summary>
        /// Crée la balise des paramètres collaboratifs à partir de la liste d'éléments XML
        /// </summary>
        /// <param name="elements">Liste d'élements XML</param>
        /// <returns>L'élement XML <see cref="XElement"/></returns>
        public static XElement CreationElementParamCollaboratif(List<XElement> elements)
        {
            return new XElement(BaliseParamCollaboratif, elements);
        }

        /// <summary>
        /// Convertit la valeurParam en chaîne de caractères
        /// </summary>
        /// <param name="valeurParametre">
        /// Valeur du Paramètre
        /// </param>
        /// <returns>
        /// La valeur de l'objet transformée en chaîne de caractère
        /// </returns>
        private static string Convertir(object valeurParametre)
        {
            string valeurStr = string.Empty;
            if (valeurParametre != null)
            {
                // on vérifie si on a pas un tableau ou une liste...
                ICollection coll = valeurParametre as ICollection;
                if (coll != null)
                {
                    string conversionCollection = string.Empty;
                    foreach (object obj in coll)
                    {
                        // Each item is followed by ";", so [1, 2] gives "1;2;" and an empty
                        // collection gives "". The list readers split on ';'.
                        conversionCollection = string.Format(CultureInfo.CurrentCulture, "{0}{1};", conversionCollection, obj.ToString());
                    }

                    valeurStr = conversionCollection;
                }
                else
                {
                    // Non-collection values use their own ToString. A string counts as
                    // non-collection, so it is not split into characters.
                    valeurStr = valeurParametre.ToString();
                }
            }

            return valeurStr;
        }
        #endregion


        /// <summary>
        /// Sauvegarde du fichier des paramètres de transfert
        /// </summary>
        /// <param name="dossierDeGeneration">Le chemin de génération du fichier <see cref="DirectoryInfo"/></param>
        /// <param name="nomFichier">Le nom du Fichier <see cref="string"/></param>
        /// <param name="doc">Le document XML <see cref="XDocument"/></param>
        /// <returns><see cref="BusinessResult"/></returns>
        /// <exception cref="ArgumentNullException">Le paramètre <paramref name="dossierDeGeneration"/> ne peut pas être null</exception>
        private static BusinessResult SauvegarderFichierParametrage(DirectoryInfo dossierDeGeneration, string nomFichier, XDocument doc)
        {
            // The folder is required even when doc is null and nothing would be written.
            if (dossierDeGeneration == null)
            {
                throw new ArgumentNullException(nameof(dossierDeGeneration), "Comment enregistrer si je n'ai pas de dossier\u00A0?");
            }

            BusinessResult result = new BusinessResult();
            if (doc != null)
            {
                // on crée le dossier au besoin
                if (!dossierDeGeneration.Exists)
                {
                    try
                    {
                        dossierDeGeneration.Create();
                    }
                    catch (IOException exIo)
                    {
                        result.AddError(BusinessErrorKinds.IORef.CreateIOError, exIo.Message);
                    }
                }

                if (result.IsSuccess)
                {
                    // Exceptions thrown by Save itself are not caught and reach the caller. An
                    // existing file with this name is overwritten.
                    doc.Save(Path.Combine(dossierDeGeneration.FullName, nomFichier));
                }
            }

            return result;
        }

        #region Lecture Fichier de Paramétrage

        /// <summary>
        /// LireFichierParametrageWebTransfert
        /// </summary>
        /// <param name="nomCompletFichier"> le chemin du fichier paramétrages du web transfert </param>
        /// <returns> BusinessResult - Le Résultat <see cref="BusinessResult&lt;CO_PrefWebTransf&gt;" /> </returns>
        public static BusinessResult<CO_PrefWebTransf> LireFichierParametrageWebTransfert(string nomCompletFichier)
        {
            BusinessResult<CO_PrefWebTransf> result = new BusinessResult<CO_PrefWebTransf>();

            // The message names the full path so the user sees which web-transfer file is missing.
            Action<BusinessResult> notFoundExceptionHandling = br => br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurPasDeFichierParametrageWebTransfert", nomCompletFichier);
            BusinessResult<XmlDocument> res = OuvreDocumentXml(nomCompletFichier, notFoundExceptionHandling);
            result.Merge(res);
            XmlNode balise = null;
            if (result.IsSuccess && res.Value != null)
            {
                BusinessResult<XmlNode> nodeResult = AnalyseBalisePrincipale(res.Value, BaliseParamWs);
                result.Merge(nodeResult);
                balise = nodeResult.Value;
            }

            if (result.IsSuccess && balise != null)
            {
                CO_PrefWebTransf preferencesWebTransfert = new CO_PrefWebTransf();
                // Child tags matching the VO pattern go to the VO reader, and all others go to the
                // reader by tag name.
                Regex regexStJoint = new Regex(PreferenceRules.RegexProprieteVO, RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
                foreach (XmlNode node in balise.ChildNodes)
                {
                    if (regexStJoint.IsMatch(node.Name))
                    {
                        RecupererPreferenceWebTransfertVO(node, preferencesWebTransfert);
                    }
                    else
                    {
                        RecupererPreferenceWebTransfertParBalise(node, preferencesWebTransfert);
                    }
                }

                // Tags that neither reader recognises leave the preferences unchanged, so unknown
                // content is ignored.
                result.Value = preferencesWebTransfert;
            }

            return result;
        }

        /// <summary>
        /// Le document XML est un document de la nouvelle version
        /// </summary>
        /// <param name="document">Le document <see cref="XmlDocument"/></param>
        /// <returns>Retourne vrai si le document XML contient la balise racine des paramétrages d'import, faux dans le cas contraire <see cref="bool"/></returns>
        private static bool EstNouvelleVersion(XmlDocument document)
        {
            // True only when the import root exists and has children. An empty import root makes
            // the file be read as old format.
            return AnalyseBalisePrincipale(document, BaliseParamImport).IsSuccess;
        }

        /// <summary>
        /// LireFichierParametragePS
        /// </summary>
        /// <param name="nomCompletFichier"> chemin du fichier </param>
        /// <returns> Retourne BusinessResult - Le Résultat </returns>
        public static BusinessResult<CO_PrefImportTPS> LireFichierParametragePS(string nomCompletFichier)
        {
            BusinessResult<CO_PrefImportTPS> result = new BusinessResult<CO_PrefImportTPS>();

            Action<BusinessResult> notFoundExceptionHandling = br => br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurPasDeParametrage");
            BusinessResult<XmlDocument> res = OuvreDocumentXml(nomCompletFichier, notFoundExceptionHandling);
            result.Merge(res);

            XmlNode balise = null;
            bool isNewVersion = false;
            if (result.IsSuccess && res.Value != null)
            {
                // The new format has the import root with nested sections. The old format has the
                // poste-serveur tag as root, with preferences as direct children.
                if (EstNouvelleVersion(res.Value))
                {
                    isNewVersion = true;
                    // This repeats the check made by EstNouvelleVersion, so it succeeds and yields
                    // the import root.
                    BusinessResult<XmlNode> baliseResult = AnalyseBalisePrincipale(res.Value, BaliseParamImport);
                    result.Merge(baliseResult);

                    balise = baliseResult.Value;
                }
                else
                {
                    isNewVersion = false;
                    // For the old format the poste-serveur tag must exist and have children,
                    // otherwise a business error is returned.
                    BusinessResult<XmlNode> baliseResult = AnalyseBalisePrincipale(res.Value, BaliseParamTps);
                    result.Merge(baliseResult);
                    balise = baliseResult.Value;
                }
            }

            if (result.IsSuccess && balise != null)
            {
                if (!isNewVersion)
                {
                    // Old files carry no edition section, so edition preferences stay at their
                    // defaults.
                    CO_PrefImportTPS prefs = new CO_PrefImportTPS()
                    {
                        PreferencesEdition = new CO_PrefDomaineEdition()
                    };

                    // The old format has no workstation-type tag here, so the type defaults to
                    // client unless a child tag sets it.
                    CO_PrefTransfPS prefsTransfTps = new CO_PrefTransfPS()
                    {
                        TypePoste = TypePoste.Poste
                    };
                    RecuperePreferenceTransfert(balise, prefsTransfTps);
                    prefs.PreferencesTranfPS = prefsTransfTps;
                    result.Value = prefs;
                }
                else
                {
                    result.Value = ConstruitEntitePrefImportAPartirXML(balise);
                }
            }

            return result;
        }

        /// <summary>
        /// Récupération de la Préférence Transfert <see cref="CO_PrefTransfPS" />
        /// </summary>
        /// <param name="racine">Noeud racine du Document XML</param>
        /// <param name="param">
        /// La Préférence à remplir
        /// </param>
        private static void RecuperePreferenceTransfert(XmlNode racine, CO_PrefTransfPS param)
        {
            // VO-named children take the VO path, and all others are matched by tag name.
            Regex regexStJoint = new Regex(PreferenceRules.RegexProprieteVO, RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
            foreach (XmlNode node in racine.ChildNodes)
            {
                if (regexStJoint.IsMatch(node.Name))
                {
                    RecupererPreferenceTransfertVO(node, param);
                }
                else
                {
                    RecupererPreferenceTransfertParBalise(node, param);
                }
            }
        }

        /// <summary>
        /// ConstruitEntitePrefImportAPartirXML
        /// </summary>
        /// <param name="racine"> the racine </param>
        /// <returns> Le résultat </returns>
        private static CO_PrefImportTPS ConstruitEntitePrefImportAPartirXML(XmlNode racine)
        {
            // Sections missing from the file leave these defaults: empty edition preferences and a
            // client workstation. The collaborative settings stay null unless their tag appears.
            CO_PrefImportTPS preferencesImport = new CO_PrefImportTPS()
            {
                PreferencesEdition = new CO_PrefDomaineEdition(),
                PreferencesTranfPS = new CO_PrefTransfPS()
                {
                    TypePoste = TypePoste.Poste
                }
            };

            Regex regexStJoint = new Regex(PreferenceRules.RegexProprieteVO, RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
            foreach (XmlNode node in racine.ChildNodes)
            {
                // Section tags are matched by exact, case-sensitive comparison, while the
                // workstation-type tag ignores case. Unrecognised top-level tags are skipped.
                if (string.Equals(node.Name, BaliseParamTps))
                {
                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (regexStJoint.IsMatch(childnode.Name))
                        {
                            RecupererPreferenceTransfertVO(childnode, preferencesImport.PreferencesTranfPS);
                        }
                        else
                        {
                            RecupererPreferenceTransfertParBalise(childnode, preferencesImport.PreferencesTranfPS);
                        }
                    }
                }
                else if (string.Equals(node.Name, BaliseParamEdition))
                {
                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (regexStJoint.IsMatch(childnode.Name))
                        {
                            RecupererPreferenceEditionVO(childnode, preferencesImport.PreferencesEdition);
                        }
                        else
                        {
                            RecupererPreferenceEditionParBalise(childnode, preferencesImport.PreferencesEdition);
                        }
                    }
                }
                else if (string.Equals(node.Name, BaliseParamCollaboratif))
                {
                    // If the collaborative tag appears twice, the second one updates the same
                    // object created for the first.
                    TraiterBaliseParamCollaboratig(preferencesImport, node);
                }
                else if (string.Equals(node.Name, _baliseTypePoste, StringComparison.OrdinalIgnoreCase))
                {
                    // The workstation type is read from the tag's inner text, as written by
                    // EnregistrerFichierParametrage.
                    preferencesImport.PreferencesTranfPS.TypePoste = ConvertirTexteEnTypePoste(node.InnerXml);
                }
            }

            return preferencesImport;
        }

        /// <summary>
        /// Traite la balise paramètres collaboratif
        /// </summary>
        /// <param name="prefs">Le paramètre <see cref="CO_PrefImportTPS"/></param>
        /// <param name="entityNode">Le paramètre <see cref="XmlNode"/></param>
        private static void TraiterBaliseParamCollaboratig(CO_PrefImportTPS prefs, XmlNode entityNode)
        {
            if (string.Equals(entityNode.Name, BaliseParamCollaboratif))
            {
                // The object is created on first use, so files without this section leave
                // ParamCollaboratifTPS null.
                if (prefs.ParamCollaboratifTPS == null)
                {
                    prefs.ParamCollaboratifTPS = new TransPSParamCollaboratif();
                }

                foreach (XmlNode enfantEntityNode in entityNode.ChildNodes)
                {
                    RecupererParametrageCollaboratifParBalise(enfantEntityNode, prefs.ParamCollaboratifTPS);
                }
            }
        }

        #endregion Lecture Fichier de Paramétrage

        #region Récupération des valeurs


        /// <summary>
        /// RecupererPreferenceTransfertParBalise <see cref="XmlNode" />
        /// </summary>
        /// <param name="node"> the node </param>
        /// <param name="param"> the param </param>
        private static void RecupererPreferenceTransfertParBalise(XmlNode node, CO_PrefTransfPS param)
        {
            // Each reader checks the tag name and acts only on its own tags, so at most one of
            // them changes param for a given node.
            RecupererPreferenceTransfertPourListe(node, param);
            RecupererPreferenceTransfertPourEnumere(node, param);
            RecupererPreferenceTransfertPourBool(node, param);
            RecupererPreferenceTransfertPourString(node, param);
        }

        /// <summary>
        /// RecupererPreferenceTransfertPourListe
        /// </summary>
        /// <param name="node"> the node </param>
        /// <param name="param"> the param </param>
        private static void RecupererPreferenceTransfertPourListe(XmlNode node, CO_PrefTransfPS param)
        {
            if (string.Equals(node.Name, _baliseDictionnaireNonIntegres, StringComparison.OrdinalIgnoreCase))
            {
                // The text is split on ';', which matches Convertir's output with its trailing
                // separator.
                param.DictionnaireNonIntegres = ConversionTexteVersListe<string>(node.InnerXml, ';');
            }
            else if (string.Equals(node.Name, _baliseDossiersAvecDemandeTravaux, StringComparison.OrdinalIgnoreCase))
            {
                // Workstation lists and backup lists are read as enum values from the same
                // ';'-separated text.
                param.DossiersAvecDmdTrv = ConversionTexteVersListEnum<TypeTravaux>(node.InnerXml, ';');
            }
            else if (string.Equals(node.Name, _baliseSauvegardeDossiers, StringComparison.OrdinalIgnoreCase))
            {
                param.SvgDossiers = ConversionTexteVersListEnum<TypeDossier>(node.InnerXml, ';');
            }
        }
        #endregion // Récupération des valeurs
    }
}
