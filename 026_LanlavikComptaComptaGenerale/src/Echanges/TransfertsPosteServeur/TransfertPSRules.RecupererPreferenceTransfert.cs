/*
 * Reads transfer preferences out of single XML elements and writes them into a CO_PrefTransfPS
 * object. Each method picks the target property by comparing the element's name, ignoring letter
 * case, with tag-name fields declared elsewhere in the class. The work is split by the kind of
 * target: enumerated values, booleans, "VO" flags whose tag names are built through the
 * PreferenceRules.NomProprieteVO format, and plain strings. Each method handles one node per call,
 * writes at most one property and returns silently when the name matches nothing. The only shared
 * state is the static tag names and the param object, which is changed in place, so a later node
 * with the same name overwrites an earlier value.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using System;
    using System.Globalization;
    using System.Xml;

    public static partial class TransfertPSRules
    {
        #region Méthodes suplémentaire de préférence
        /// <summary>
        /// Fonction permettant de récupérer les valeurs qui correspondent aux préférence transfert pour les propriété de type énuméré.
        /// </summary>
        /// <param name="node">Noeud contenant les informations.</param>
        /// <param name="param">Object dans lequel les valeurs vont être stocker.</param>
        private static void RecupererPreferenceTransfertPourEnumere(XmlNode node, Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS param)
        {
            // An element with no content is skipped before any name check, so an empty tag keeps
            // whatever enum value param already held; the string method has no such guard and
            // overwrites with an empty string.
            if (!string.IsNullOrEmpty(node.InnerXml))
            {
                // The branches are tested in order and the first name that matches wins, so at
                // most one property is set per call.
                if (string.Equals(node.Name, _baliseLieuSauvegarde, StringComparison.OrdinalIgnoreCase))
                {
                    // TypeServeur is shared by two tags, this one for LieuSvg and the
                    // ServeurReceptionMaj tag further down, so any text accepted for one is
                    // accepted for the other.
                    Enumerations.TypeServeur lieuSauvegarde;
                    // TryParse with ignoreCase true accepts a member name in any letter case, and
                    // it also accepts a numeric string, which succeeds even when the number
                    // matches no declared member; when parsing fails the assignment is skipped and
                    // the property keeps its prior value rather than being reset.
                    if (Enum.TryParse(node.InnerXml, true, out lieuSauvegarde))
                    {
                        param.LieuSvg = lieuSauvegarde;
                    }
                }
                else if (string.Equals(node.Name, _baliseModeTransfert, StringComparison.OrdinalIgnoreCase))
                {
                    // Every branch below follows the same pattern: parse into a local of the
                    // property's enum type and assign only on success.
                    Enumerations.ModeTransf modeTransfert;
                    if (Enum.TryParse(node.InnerXml, true, out modeTransfert))
                    {
                        // A successful parse overwrites ModeTransfert even when param already held
                        // a value, so the last matching node read wins.
                        param.ModeTransfert = modeTransfert;
                    }
                }
                else if (string.Equals(node.Name, _baliseSauvegardeSortieDossier, StringComparison.OrdinalIgnoreCase))
                {
                    // SvgSortieDossier is typed ConditionSvg rather than bool, which is why its
                    // tag is handled here and not in the boolean method.
                    Enumerations.ConditionSvg conditionSauvegarde;
                    if (Enum.TryParse(node.InnerXml, true, out conditionSauvegarde))
                    {
                        param.SvgSortieDossier = conditionSauvegarde;
                    }
                }
                else if (string.Equals(node.Name, _baliseSauvegardeSousRepertoire, StringComparison.OrdinalIgnoreCase))
                {
                    Enumerations.TypeSousRepertoire sousRepertoire;
                    if (Enum.TryParse(node.InnerXml, true, out sousRepertoire))
                    {
                        param.SvgSousRepertoire = sousRepertoire;
                    }
                }
                else if (string.Equals(node.Name, _baliseServeurReceptionMaj, StringComparison.OrdinalIgnoreCase))
                {
                    Enumerations.TypeServeur serveurReceptionMaj;
                    if (Enum.TryParse(node.InnerXml, true, out serveurReceptionMaj))
                    {
                        param.ServeurReceptionMaj = serveurReceptionMaj;
                    }
                }
                else if (string.Equals(node.Name, _baliseModeStockageCollaborateur, StringComparison.OrdinalIgnoreCase))
                {
                    Enumerations.ModeStockageCollab modeStockageCollab;
                    if (Enum.TryParse(node.InnerXml, true, out modeStockageCollab))
                    {
                        param.ModeStockageCollaborateur = modeStockageCollab;
                    }
                }
                else if (string.Equals(node.Name, _baliseTypeEnvoi, StringComparison.OrdinalIgnoreCase))
                {
                    Enumerations.ModeEnvoiTransfert typeEnvoiTransfert;
                    if (Enum.TryParse(node.InnerXml, true, out typeEnvoiTransfert))
                    {
                        param.TypeEnvoi = typeEnvoiTransfert;
                    }
                }
                else
                {
                    // Nested inside a plain else, this last test behaves exactly like another
                    // else-if; a name matching none of the eight tags falls through with no
                    // effect.
                    if (string.Equals(node.Name, _baliseReceptionReleveBancaireOuvertureDossier, StringComparison.OrdinalIgnoreCase))
                    {
                        // ReceptionReleveBancaireOuvertureDossier is the one enum preference here
                        // with no matching flag in RecupererPreferenceTransfertVO.
                        Enumerations.ReceptionReleveBancaireOuvertureDossier receptionReleveBancaire;
                        if (Enum.TryParse(node.InnerXml, true, out receptionReleveBancaire))
                        {
                            param.ReceptionReleveBancaireOuvertureDossier = receptionReleveBancaire;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fonction permettant de récupérer les valeurs qui correspondent aux préférence transfert pour les propriété de type booléen.
        /// </summary>
        /// <param name="node">Noeud contenant les informations.</param>
        /// <param name="param">Object dans lequel les valeurs vont être stocker.</param>
        private static void RecupererPreferenceTransfertPourBool(XmlNode node, Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS param)
        {
            // Unlike the enum method, there is no empty-content check: the raw InnerXml, empty or
            // not, goes to ConversionTexteVersBool, so the outcome for empty or unexpected text
            // depends entirely on that helper.
            if (string.Equals(node.Name, _baliseAjouterCodeCollaborateur, StringComparison.OrdinalIgnoreCase))
            {
                // The converted value is assigned unconditionally once the name matches; there is
                // no TryParse-style path that keeps the old value.
                param.AjouterCodeCollaborateur = ConversionTexteVersBool(node.InnerXml);
                // Returning right after the assignment stops the remaining comparisons, so a node
                // matched by the first test skips the sixteen that follow.
                return;
            }

            if (string.Equals(node.Name, _baliseDossiersModifies, StringComparison.OrdinalIgnoreCase))
            {
                param.DossiersModifies = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseEnvoiDossiersAutorises, StringComparison.OrdinalIgnoreCase))
            {
                param.EnvoiDossiersAutorises = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseGenererUnFichierParDossier, StringComparison.OrdinalIgnoreCase))
            {
                param.GenererUnFichierParDossier = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseIntegrationDirecteDossiers, StringComparison.OrdinalIgnoreCase))
            {
                param.IntegrationDirecteDossiers = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseReceptionDossiersAutorisee, StringComparison.OrdinalIgnoreCase))
            {
                param.ReceptionDossiersAutorisee = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseReceptionMaj, StringComparison.OrdinalIgnoreCase))
            {
                param.ReceptionMaj = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseReceptionMajApresSauvegarde, StringComparison.OrdinalIgnoreCase))
            {
                // These three tags share a prefix and differ only by suffix; string.Equals
                // compares whole names, so each node must match its own field exactly apart from
                // letter case.
                param.ReceptionMajApresSvg = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseReceptionMajApresTransfert, StringComparison.OrdinalIgnoreCase))
            {
                param.ReceptionMajApresTransfert = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseSupprimerFichierGEDTransfOriginal, StringComparison.OrdinalIgnoreCase))
            {
                param.SupprimerFichierGEDTransfOriginal = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseSauvegardeAvantClotureDossier, StringComparison.OrdinalIgnoreCase))
            {
                param.SvgAvantClotureDossier = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseSauvegardeAvantReceptionEchangePrest, StringComparison.OrdinalIgnoreCase))
            {
                param.SvgAvantReceptionEchgPrest = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseSauvegardeDocumentsAssocies, StringComparison.OrdinalIgnoreCase))
            {
                param.SvgDocumentsAssocies = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseSauvegardeDossiersModifiesDepuisDerniere, StringComparison.OrdinalIgnoreCase))
            {
                param.SvgDossiersModifiesDepuisDerniere = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseTransfertPatchSetupPosteTravail, StringComparison.OrdinalIgnoreCase))
            {
                param.TransfertPatchSetupPosteTravail = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseReceptionMAJOuvertureApplication, StringComparison.OrdinalIgnoreCase))
            {
                param.ReceptionMAJOuvertureApplication = ConversionTexteVersBool(node.InnerXml);
                return;
            }

            // The final branch has no return because nothing follows it; a node matching none of
            // the seventeen tags leaves param unchanged.
            if (string.Equals(node.Name, _baliseForcerReceptionMAJSetupDispo, StringComparison.OrdinalIgnoreCase))
            {
                param.ForcerReceptionMAJSetupDispo = ConversionTexteVersBool(node.InnerXml);
            }
        }

        /// <summary>
        /// Fonction permettant de récupérer les valeurs qui correspondent aux préférence transfert pour les propriété VO.
        /// </summary>
        /// <param name="node">Noeud contenant les informations.</param>
        /// <param name="param">Object dans lequel les valeurs vont être stocker.</param>
        private static void RecupererPreferenceTransfertVO(XmlNode node, Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS param)
        {
            // The value is parsed before the name is examined, so a node whose text is not a valid
            // boolean is dropped whatever its name. bool.TryParse accepts only "true" or "false"
            // in any case, with surrounding whitespace, so text such as "1" or an empty element
            // sets nothing. This is stricter than the boolean method, which hands the text to
            // ConversionTexteVersBool.
            bool value;
            if (bool.TryParse(node.InnerXml, out value))
            {
                // VO tag names are not stored; each is rebuilt by passing a base tag name into the
                // PreferenceRules.NomProprieteVO format string, so changing that format renames
                // all forty flags at once. The name is rebuilt on every comparison, so a node that
                // matches nothing costs forty string.Format calls. CurrentCulture does not change
                // the result because the only argument is a string.
                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseDictionnaireNonIntegres), StringComparison.OrdinalIgnoreCase))
                {
                    // The first three flags have no value counterpart among the enum, boolean or
                    // string handlers in these methods; they set only their Est...Obligatoire
                    // property.
                    param.EstDictionnaireNonIntegresObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseDossiersAvecDemandeTravaux), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstDossiersAvecDmdTrvObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseSauvegardeDossiers), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstSvgDossiersObligatoire = value;
                    return;
                }

                // From here the flags reuse the enum tag names, then the boolean ones, then the
                // string ones, so one base tag can feed a value in another method and its flag
                // here.
                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseLieuSauvegarde), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstLieuSvgObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseModeTransfert), StringComparison.OrdinalIgnoreCase))
                {
                    // The parsed value is assigned as is; an explicit false is written just like
                    // true, so a later false clears a flag set earlier.
                    param.EstModeTransfertObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseSauvegardeSortieDossier), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstSvgSortieDossierObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseSauvegardeSousRepertoire), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstSvgSousRepertoireObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseServeurReceptionMaj), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstServeurReceptionMajObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseModeStockageCollaborateur), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstModeStockageCollaborateurObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseTypeEnvoi), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstTypeEnvoiObligatoire = value;
                    return;
                }

                // Start of the seventeen flags that mirror the preferences read by
                // RecupererPreferenceTransfertPourBool.
                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseAjouterCodeCollaborateur), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstAjouterCodeCollaborateurObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseDossiersModifies), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstDossiersModifiesObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseEnvoiDossiersAutorises), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstEnvoiDossiersAutorisesObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseGenererUnFichierParDossier), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstGenererUnFichierParDossierObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseIntegrationDirecteDossiers), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstIntegrationDirecteDossiersObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseReceptionDossiersAutorisee), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstReceptionDossiersAutoriseeObligatoire = value;
                    return;
                }

                // OrdinalIgnoreCase compares character by character after case folding, without
                // culture rules, so the match does not depend on the machine's regional settings.
                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseReceptionMaj), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstReceptionMajObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseReceptionMajApresSauvegarde), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstReceptionMajApresSvgObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseReceptionMajApresTransfert), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstReceptionMajApresTransfertObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseSauvegardeAvantClotureDossier), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstSvgAvantClotureDossierObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseSauvegardeAvantReceptionEchangePrest), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstSvgAvantReceptionEchgPrestObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseSauvegardeDocumentsAssocies), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstSvgDocumentsAssociesObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseSauvegardeDossiersModifiesDepuisDerniere), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstSvgDossiersModifiesDepuisDerniereObligatoire = value;
                    return;
                }

                // Flags for the string preferences start here; _baliseUrlTPS sets the flag named
                // after UrlAccesServeurCentral, matching the string method where the same tag
                // fills UrlAccesServeurCentral.
                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseUrlTPS), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstUrlAccesServeurCentralObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseTypePoste), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstTypePosteObligatoire = value;
                    return;
                }

                // Likewise _baliseEtiquette maps to the EtiquetteBDDCentral flag, so property
                // names cannot be inferred from tag field names.
                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseEtiquette), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstEtiquetteBDDCentralObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseDestinatairesRapportBatch), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstDestinatairesRapportBatchObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseEtiquetteBDDLicences), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstEtiquetteBDDLicencesObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseLocalisationApplicationSuiteEnvoi), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstLocalisationApplicationSuiteEnvoiObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseLocalisationApplicationSuiteReception), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstLocalisationApplicationSuiteReceptionObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseNomPoste), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstNomPosteObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseNomServeurMaj), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstNomServeurMajObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseNomServeurSauvegarde), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstNomServeurSvgObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseRepertoireStockageFichiersGeneres), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstRepertoireStockageFichiersGeneresObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseSauvegardeRepertoireLocal), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstSvgRepertoireLocalObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseUrlAccesServeurLicences), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstUrlAccesServeurLicencesObligatoire = value;
                    return;
                }

                // The test order here differs from the boolean method; since every branch returns,
                // order would matter only if two derived names were equal, in which case the
                // earlier test wins.
                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseSupprimerFichierGEDTransfOriginal), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstSupprimerFichierGEDTransfOriginalObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseTransfertPatchSetupPosteTravail), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstTransfertPatchSetupPosteTravailObligatoire = value;
                    return;
                }

                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseReceptionMAJOuvertureApplication), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstReceptionMAJOuvertureApplicationObligatoire = value;
                    return;
                }

                // The last test needs no return; a valid boolean under an unknown name is simply
                // discarded.
                if (string.Equals(node.Name, string.Format(CultureInfo.CurrentCulture, PreferenceRules.NomProprieteVO, _baliseForcerReceptionMAJSetupDispo), StringComparison.OrdinalIgnoreCase))
                {
                    param.EstForcerReceptionMAJSetupDispoObligatoire = value;
                }
            }
        }

        /// <summary>
        /// Fonction permettant de récupérer les valeurs qui correspondent aux préférence transfert pour les propriété de type string.
        /// </summary>
        /// <param name="node">Noeud contenant les informations.</param>
        /// <param name="param">Object dans lequel les valeurs vont être stocker.</param>
        private static void RecupererPreferenceTransfertPourString(XmlNode node, Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS param)
        {
            // There is no empty-content guard here: an empty element assigns an empty string over
            // any earlier value. InnerXml returns the element's markup, not decoded text, so an
            // entity such as &amp; or a child element is stored as written.
            if (string.Equals(node.Name, _baliseUrlTPS, StringComparison.OrdinalIgnoreCase))
            {
                param.UrlAccesServeurCentral = node.InnerXml;
                return;
            }

            if (string.Equals(node.Name, _baliseTypePoste, StringComparison.OrdinalIgnoreCase))
            {
                // TypePoste is the one entry in this method converted through
                // ConvertirTexteEnTypePoste instead of being copied as raw text, so that helper
                // decides how empty or unknown text is handled.
                param.TypePoste = ConvertirTexteEnTypePoste(node.InnerXml);
                return;
            }

            if (string.Equals(node.Name, _baliseEtiquette, StringComparison.OrdinalIgnoreCase))
            {
                // _baliseEtiquette fills EtiquetteBDDCentral, a property whose name differs from
                // its tag field.
                param.EtiquetteBDDCentral = node.InnerXml;
                return;
            }

            if (string.Equals(node.Name, _baliseDestinatairesRapportBatch, StringComparison.OrdinalIgnoreCase))
            {
                // The recipient list is kept as a single string; no splitting or checking of its
                // parts is done here.
                param.DestinatairesRapportBatch = node.InnerXml;
                return;
            }

            if (string.Equals(node.Name, _baliseEtiquetteBDDLicences, StringComparison.OrdinalIgnoreCase))
            {
                param.EtiquetteBDDLicences = node.InnerXml;
                return;
            }

            if (string.Equals(node.Name, _baliseLocalisationApplicationSuiteEnvoi, StringComparison.OrdinalIgnoreCase))
            {
                param.LocalisationApplicationSuiteEnvoi = node.InnerXml;
                return;
            }

            if (string.Equals(node.Name, _baliseLocalisationApplicationSuiteReception, StringComparison.OrdinalIgnoreCase))
            {
                param.LocalisationApplicationSuiteReception = node.InnerXml;
                return;
            }

            if (string.Equals(node.Name, _baliseNomPoste, StringComparison.OrdinalIgnoreCase))
            {
                param.NomPoste = node.InnerXml;
                return;
            }

            if (string.Equals(node.Name, _baliseNomServeurMaj, StringComparison.OrdinalIgnoreCase))
            {
                param.NomServeurMaj = node.InnerXml;
                return;
            }

            if (string.Equals(node.Name, _baliseNomServeurSauvegarde, StringComparison.OrdinalIgnoreCase))
            {
                param.NomServeurSvg = node.InnerXml;
                return;
            }

            if (string.Equals(node.Name, _baliseRepertoireStockageFichiersGeneres, StringComparison.OrdinalIgnoreCase))
            {
                param.RepertoireStockageFichiersGeneres = node.InnerXml;
                return;
            }

            // Directory values are copied exactly as written, with no trimming or path checks at
            // this point.
            if (string.Equals(node.Name, _baliseSauvegardeRepertoireLocal, StringComparison.OrdinalIgnoreCase))
            {
                param.SvgRepertoireLocal = node.InnerXml;
                return;
            }

            if (string.Equals(node.Name, _baliseUrlAccesServeurLicences, StringComparison.OrdinalIgnoreCase))
            {
                // The final branch has no return; a name matching none of the thirteen tags leaves
                // param unchanged.
                param.UrlAccesServeurLicences = node.InnerXml;
            }
        }
        #endregion Méthodes suplémentaire de préférence
    }
}
