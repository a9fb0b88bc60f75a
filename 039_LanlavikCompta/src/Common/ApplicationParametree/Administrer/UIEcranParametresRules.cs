using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Contient les routines utiles à la construction de l'écran des PAML d'écran de travail.
    /// </summary>
    public static class UIEcranParametresRules
    {
        #region Méthodes

        /// <summary>
        /// Obtient la relation ou la donnée représentée par le chemin en suivant l'arborescence.
        /// </summary>
        /// <param name="chemin">Chemin sur les relations et classes métiers, tel que donné dans le PAML.</param>
        /// <param name="arborescence">Arborescence de la classe métier.</param>
        /// <param name="typeModule">Type du module du PAML en cours de modification.</param>
        /// <param name="typeComposantPaml">Type de composant du PAML en cours de modification.</param>
        /// <param name="cheminParent">Chemin du composant parent contenant le chemin invalide. Si le chemin invalide n'est pas dans un composant, il faut passer null.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public static BusinessResult<object> ObtenirReciproqueEtControlerChemin(string chemin, ArborescenceClasseMetier arborescence, EnumTypeModuleEcranTravail typeModule,
            EnumTypeComposantPaml? typeComposantPaml = null, string cheminParent = null, List<RelationClasseMetierFiltree> listeRelationFiltree = null)
        {
            var resultat = new BusinessResult<object>();
            // The path must not be null; Split on a null reference throws. An empty path yields
            // one empty portion, which stays unresolved and returns success with a null value.
            string[] portionsChemin = chemin.Split('.');
            object obj = null;

            for (int i = 0; i < portionsChemin.Length; i++)
            {
                // The index and the "$" suffix are cut off before matching, so "Lignes[2]$total"
                // is looked up as "Lignes"; the switch compares only this bare name.
                string partieChemin = portionsChemin[i].Split('[')[0];
                partieChemin = partieChemin.Split('$')[0];
                switch (partieChemin)
                {
                    case "CurrentItems":
                        resultat.Merge(TraiterCheminCurrentItems(chemin, i, typeModule));
                        if (!resultat.IsSuccess) { return resultat; }
                        break;
                    case "CurrentItem":
                        // CurrentItem may open a path only in the AssistantDomaineActivite module.
                        // Any other module gets a coherence error and the walk stops.
                        if (i == 0 && typeModule != EnumTypeModuleEcranTravail.AssistantDomaineActivite)
                        {
                            resultat.AddError(BusinessErrorKindsApplicationParametree.PamlCoherenceCurrentItem, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlCoherenceCurrentItem, chemin);
                            return resultat;
                        }
                        // A later CurrentItem does not reset the cursor. Only the first one places
                        // it at the root of the tree.
                        if (obj == null) { obj = arborescence; }
                        break;
                    default:
                        {
                            // The cursor only moves once a CurrentItem has rooted it at the
                            // business-class tree. A path that does not start that way is either
                            // resolved against the parent component's path or left unresolved.
                            if (obj is ArborescenceClasseMetier || obj is ArborescenceNuple)
                            {
                                obj = AvancerCurseurArborescence(partieChemin, obj, listeRelationFiltree);
                            }
                            else if (i > 0 && !string.IsNullOrEmpty(cheminParent))
                            {
                                // on en est à un rang de portion de chemin supérieur à 0 et le composant possède un chemin parent
                                if (!TraiterCheminAvecCheminComposantParent(partieChemin, cheminParent, arborescence, listeRelationFiltree))
                                {
                                    // la portion de chemin n'a pas été trouvée en l'ajoutant au chemin du composant parent pour constituer le chemin total
                                    resultat.AddError(BusinessErrorKindsApplicationParametree.PamlPortionCheminMalPlacee, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlPortionCheminMalPlacee, partieChemin, chemin);
                                    return resultat;
                                }
                                break;
                            }
                            else
                            {
                                // The result is still a success here, but Value stays null.
                                // Callers such as ControlerOverrideValueComputedField check Value
                                // for null before using it.
                                return resultat;
                            }

                            // A null cursor after advancing means this portion matched no
                            // relation, nuple relation, data item or filtered inverse relation at
                            // the current level.
                            if (obj == null)
                            {
                                resultat.AddError(BusinessErrorKindsApplicationParametree.PamlPortionCheminNonTrouve, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlPortionCheminNonTrouve, partieChemin, chemin);
                                return resultat;
                            }
                            break;
                        }
                }
            }

            // The final node is checked against the component type before it is returned, so a
            // failing check leaves Value unset.
            resultat.Merge(TraiterComposant(chemin, typeComposantPaml, obj));
            if (!resultat.IsSuccess) { return resultat; }

            resultat.Value = obj;

            return resultat;
        }

        /// <summary>
        /// Controle la bonne utilisation des overrideValue t cell computedField.
        /// Si un overrideValue n'est pas de type relation de type 1(classeMétier ==>  nuple) ou les overrideValue sont incorrectes.
        /// </summary>
        /// <param name="listeComputedField">La liste des cell ComputedField.</param>
        /// <param name="listeValues">La liste des classe metier. (Composant values)</param>
        /// <param name="typeModule">Le type de module.</param>
        /// <param name="arborescence">ArborescenceClasseMetier associée à la classe métier principale.</param>
        /// <param name="listeRelationFiltree">Liste des relations filtrées et inversées.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public static BusinessResult ControlerOverrideValueComputedField(List<XElement> listeComputedField, List<XElement> listeValues, EnumTypeModuleEcranTravail typeModule,
            ArborescenceClasseMetier arborescence, List<RelationClasseMetierFiltree> listeRelationFiltree)
        {
            var resultat = new BusinessResult();
            bool illegal;
            foreach (XElement xElement in listeComputedField)
            {
                illegal = false;
                var attrIdDonnee = xElement.Attribute(PamlDescription.ComputedField.OverrideValue);
                var attrName = xElement.Attribute(PamlDescription.General.Id);

                // Le ComputedField a un overrideValue
                if (attrIdDonnee != null && resultat.IsSuccess)
                {
                    // on cherche le composant de valeur lié à ce ComputedField, dans ce cas, le champ possède un overrideValue
                    XElement valueLie = listeValues.Find(v => string.Equals(ParseurPamlRules.GetAttributeValue(v, PamlDescription.General.Id), ParseurPamlRules.SupprimerAccolades(attrIdDonnee.Value), StringComparison.Ordinal));
                    if (valueLie != null)
                    {
                        // The linked Value component's path is resolved with no component type, so
                        // only the path itself is checked here, not its fitness for a component.
                        var chemin = ObtenirReciproqueEtControlerChemin(ParseurPamlRules.GetAttributeValue(valueLie, PamlDescription.General.Path), arborescence, typeModule, default, null, listeRelationFiltree);
                        resultat.Merge(chemin);
                        if (resultat.IsSuccess && chemin.Value != null)
                        {
                            if (chemin.Value is DonneeDefinition donnee)
                            {
                                switch (donnee.TypeDonnee)
                                {
                                    case EnumTypeDonnee.Entier:
                                    case EnumTypeDonnee.Date:
                                    case EnumTypeDonnee.Bool:
                                    case EnumTypeDonnee.String:
                                    case EnumTypeDonnee.Decimal:
                                    case EnumTypeDonnee.Monetaire:
                                        if (illegal)
                                        {
                                            resultat.AddWarning(BusinessErrorKindsApplicationParametree.PamlDonneeEtTypeAttenduIncoherent, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlDonneeEtTypeAttenduIncoherent,
                                                attrName.Value, PamlDescription.ComputedField.OverrideValue, PamlDescription.ComputedField.TypeDonnee);
                                        }
                                        break;
                                    case EnumTypeDonnee.DateTime:
                                    case EnumTypeDonnee.Heure:
                                        if (!illegal)
                                        {
                                            resultat.AddWarning(BusinessErrorKindsApplicationParametree.PamlDonneeEtTypeAttenduIncoherent, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlDonneeEtTypeAttenduIncoherent,
                                                attrName.Value, PamlDescription.ComputedField.OverrideValue, PamlDescription.ComputedField.TypeDonnee);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }

            }
            return resultat;
        }

        /// <summary>
        /// Controle que les liste input setting contiennent tous les ListId nécessaires à leur fonctionnement.
        /// </summary>
        /// <param name="lePaml">Paml à tester.</param>
        /// <param name="listeSetting">Liste des settings.</param>
        /// <returns>Le résultat de l'opération.</returns>
        public static BusinessResult ControlerSettingLookup(string lePaml, List<XElement> listeSetting)
        {
            var resultat = new BusinessResult();

            // A null or empty settings list gives an empty successful result, and the document is
            // not parsed.
            if (!listeSetting.IsNullOrEmpty())
            {
                var dicoUtilisationLookup = ObtenirDictionnaireSettingsUtilises(lePaml, listeSetting);

                // The nested dictionaries are flattened so that each used lookup setting is tested
                // once for a blank or whitespace ListId.
                var listeLookupSansId = dicoUtilisationLookup.SelectMany(kvp => kvp.Value).Where(s => string.IsNullOrWhiteSpace(ParseurPamlRules.GetAttributeValue(s.Key, PamlDescription.ListInputSetting.ListId))).ToList();
                foreach (var lookupSansId in listeLookupSansId)
                {
                    resultat.AddWarning(BusinessErrorKindsApplicationParametree.PamlSettingIncompletListIdManquant, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlSettingIncompletListIdManquant, ParseurPamlRules.GetAttributeValue(lookupSansId.Key, PamlDescription.General.Id));
                }

                // Settings without a ListId have already been warned about. They are removed from
                // every group so that no blank id is sent to the server.
                dicoUtilisationLookup.Values.ForEach(dico => dico.RemoveRange(listeLookupSansId));


                resultat.Merge(VerifierListIdLookup(dicoUtilisationLookup));
            }
            return resultat;
        }

        /// <summary>
        /// Vérifie si l'ensemble des listId sont connus par la base de données pour le type de lookup demandé.
        /// </summary>
        /// <param name="dicoUtilisationLookup">Le dictionnaire contenant les lookup pour le vérifier en état.</param>
        /// <returns>Le résultat de l'opération.</returns>
        private static BusinessResult VerifierListIdLookup(Dictionary<EnumTypeElement, Dictionary<XElement, List<XElement>>> dicoUtilisationLookup)
        {
            var resultat = new BusinessResult();
            // Lookup kinds with no used setting are skipped, so no server call is made for them.
            foreach (var kvp in dicoUtilisationLookup.Where(kvp => !kvp.Value.IsNullOrEmpty()))
            {
                var pairExpressionListId = kvp.Value.Keys.Select(x => Tuple.Create(ParseurPamlRules.GetAttributeValue(x, PamlDescription.ListInputSetting.ListId), x));
                // One call is made per lookup kind, with the distinct ListIds. The returned list
                // holds the ids the server knows for that kind within the authorised and active
                // perimeters.
                var listePresenteEnBaseBr = ServiceProviderHelper<IValorisationService>.Instance.VerifierListeNupleAffichageExistePourLibelle(pairExpressionListId.Select(t => t.Item1).Distinct(), kvp.Key, Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                resultat.Merge(listePresenteEnBaseBr);
                // A failing server call stops the check of the remaining lookup kinds.
                if (!resultat.IsSuccess) { break; }

                // This keeps the pairs whose ListId was not found as a display list, so each one
                // is next compiled as a simplified formula.
                var pairExpressionListIdValide = pairExpressionListId.Where(t => !listePresenteEnBaseBr.Value.Contains(t.Item1));
                if (!pairExpressionListIdValide.IsNullOrEmpty())
                {
                    foreach (var pairInvalide in pairExpressionListIdValide)
                    {
                        var formuleSimplifieBr = ServiceProviderHelper<IParseurService>.Instance.CompilerFormuleSimplifie(pairInvalide.Item1, Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, Lanlavik.Windows.UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null, true, false);
                        resultat.Merge(formuleSimplifieBr);
                        // A failed compilation stops the remaining ids of this lookup kind.
                        if (!resultat.IsSuccess) { break; }
                        // A formula used by a business-class lookup must yield a class node, and
                        // one used by a nuple lookup must yield a nuple node. A mismatch is
                        // reported with the ListId and the setting Id.
                        if (kvp.Key == EnumTypeElement.ClasseMetier && formuleSimplifieBr.Value.TypeNoeud != EnumTypeDonnee.InstanceClasseMetier)
                        {
                            resultat.AddError(BusinessErrorKindsApplicationParametree.PamlSettingIncompletListIdIncoherent, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlSettingIncompletListIdIncoherentClasse, pairInvalide.Item1, ParseurPamlRules.GetAttributeValue(pairInvalide.Item2, PamlDescription.General.Id));
                        }
                        else if (kvp.Key == EnumTypeElement.RelationNuple && formuleSimplifieBr.Value.TypeNoeud != EnumTypeDonnee.InstanceNuple)
                        {
                            resultat.AddError(BusinessErrorKindsApplicationParametree.PamlSettingIncompletListIdIncoherent, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlSettingIncompletListIdIncoherentNuple, pairInvalide.Item1, ParseurPamlRules.GetAttributeValue(pairInvalide.Item2, PamlDescription.General.Id));
                        }
                    }
                }
            }

            return resultat;
        }

        private static Dictionary<EnumTypeElement, Dictionary<XElement, List<XElement>>> ObtenirDictionnaireSettingsUtilises(string lePaml, List<XElement> listeSetting)
        {
            // The whole PAML text is parsed once here, and both lookup groups search this same
            // document.
            var xDoc = XDocument.Parse(lePaml);
            var dicoUtilisationLookup = new Dictionary<EnumTypeElement, Dictionary<XElement, List<XElement>>>();
            // Mono and multi nuple lookups are grouped under RelationNuple. Only the multi
            // business-class lookup goes under ClasseMetier, and that grouping drives the expected
            // node type later.
            dicoUtilisationLookup.Add(EnumTypeElement.RelationNuple, ObtenirSettingsUtilises(listeSetting, xDoc, PamlDescription.ListInputSetting.LookupNupleMonoSetting, PamlDescription.ListInputSetting.LookupNupleMultiSetting));
            dicoUtilisationLookup.Add(EnumTypeElement.ClasseMetier, ObtenirSettingsUtilises(listeSetting, xDoc, PamlDescription.ListInputSetting.LookupClasseMetierMultiSetting));
            return dicoUtilisationLookup;
        }

        /// <summary>
        /// Fait le lien entre le SettingName des différentes ListInputSetting avec les composants qui l'utilisent.
        /// Les settings qui ne sont utilisés par aucun composant sont écartés.
        /// </summary>
        private static Dictionary<XElement, List<XElement>> ObtenirSettingsUtilises(List<XElement> listeSetting, XDocument doc, params string[] listeTypeSettings)
        {
            // Each setting element becomes a key, with the list of elements that reference it. The
            // same XElement appearing twice in the list would make ToDictionary throw.
            var dicoSettings = listeSetting.Where(lk => listeTypeSettings.Contains(lk.Name.LocalName)).ToDictionary(lk => lk, lk => doc.Root.Descendants().Where(e =>
            {
                var attSettingName = e.Attribute(PamlDescription.General.Setting);
                // Every leading "{" and trailing "}" is removed, so "{Lookup1}" matches the
                // setting whose Id is "Lookup1". The comparison is ordinal and case-sensitive.
                return attSettingName != null && lk.Attribute(PamlDescription.General.Id).Value.Equals(attSettingName.Value.Trim('{').Trim('}'));

            }).ToList());
            // Settings that no element references are dropped, so they are neither warned about
            // nor sent to the server.
            dicoSettings.RemoveWhere(kvp => kvp.Value.Count == 0);
            return dicoSettings;
        }
        #endregion

        #region Méthodes privées

        private static object ChercherDependanceArborescenceClasseMetier(string partieChemin, ArborescenceClasseMetier curseurArborescence, List<RelationClasseMetierFiltree> listeRelationClasseFiltree)
        {
            // classe métier
            object obj = null;

            // Chercher le champ dans la liste des relations de la classe métier
            if (curseurArborescence.ListeArborescenceRelationClasseMetier != null)
            {
                // The search order is business-class relations, then nuple relations, then data
                // items, then filtered inverse relations. The first match wins, so a name shared
                // by two lists always resolves to the earlier one.
                obj = curseurArborescence.ListeArborescenceRelationClasseMetier.Find(rcm => string.Equals(rcm.NomRelationClasseMetierVersionne, partieChemin, StringComparison.Ordinal));
                if (obj != null)
                {
                    // The child subtree is returned, not the relation itself, so the next path
                    // portion is searched inside the target class.
                    return ((ArborescenceRelationClasseMetier)obj).ArborescenceClasseMetier;
                }
            }

            // Chercher le champ dans la liste des relations de nuple de la classe métier
            if (curseurArborescence.ListeArborescenceRelationNuple != null)
            {
                obj = curseurArborescence.ListeArborescenceRelationNuple.Find(rn => string.Equals(rn.NomRelationNuple, partieChemin, StringComparison.Ordinal));
                if (obj != null)
                {
                    return ((ArborescenceRelationNuple)obj).ArborescenceNuple;
                }
            }

            // Chercher le champ dans la liste des données de la classe métier
            if (curseurArborescence.ListeDonneeDefinition != null)
            {
                obj = curseurArborescence.ListeDonneeDefinition.Find(dd => string.Equals(dd.CodeMetier, partieChemin, StringComparison.Ordinal));
                if (obj != null)
                {
                    return (DonneeDefinition)obj;
                }
            }

            // si on n'a pas trouvé, on est peut être dans le cas d'une relation inverse,
            // dans ce cas, il faut recherche dans la liste des nuples descendant avec le nom du nuple d'origine
            if (obj == null && listeRelationClasseFiltree != null)
            {
                // An inverse relation is matched by its label, ordinal. It is then found again by
                // id among the current class's relations, so it resolves only if that relation
                // exists at this level.
                var idRelationFiltre = listeRelationClasseFiltree.Find(rcf => partieChemin.Equals(rcf.Libelle))?.RelationClasseMetierId;
                if (idRelationFiltre.HasValue)
                {
                    obj = curseurArborescence.ListeArborescenceRelationClasseMetier.Find(rcm => rcm.IdRelation.Equals(idRelationFiltre.Value));
                    if (obj != null)
                    {
                        return ((ArborescenceRelationClasseMetier)obj).ArborescenceClasseMetier;
                    }
                }

            }
            return obj;
        }

        /// <summary>
        /// Retourne le résultat de la recherche dans les sous-arbres de relations définies pour la classe métier en cours d'analyse.
        /// </summary>
        /// <param name="partieChemin">Portion de chemin sur la relation en cours d'analyse.</param>
        /// <param name="curseurArborescence">Arbre de métadonnées en cours d'analyse.</param>
        /// <returns>Sous-arbre correspondant à la relation ou null si aucune métadonnée associée.</returns>
        private static DonneeDefinition ChercherDependanceArborescenceNuple(string partieChemin, ArborescenceNuple curseurArborescence)
        {
            // nuple
            // Chercher le champ dans la liste des données du nuple
            return curseurArborescence.ListeDonneeDefinition.Find(dd => object.Equals(dd.CodeMetier, partieChemin));
        }

        /// <summary>
        /// Avance le curseur dans l'arborescence pour trouver le noeud décrit par le chemin de la relation du composant en cours de contrôle.
        /// </summary>
        /// <param name="partieChemin">Portion de chemin en cours d'analyse.</param>
        /// <param name="curseurArborescence">Curseur dans l'arborescence.</param>
        /// <returns>Le noeud atteint par le curseur, ou null si la portion de chemin n'a pas été trouvée.</returns>
        private static object AvancerCurseurArborescence(string partieChemin, object curseurArborescence, List<RelationClasseMetierFiltree> listeRelationFiltree)
        {
            // A cursor that is neither a class tree nor a nuple tree, for example a data item, is
            // returned unchanged.
            if (curseurArborescence is ArborescenceClasseMetier)
            {
                curseurArborescence = ChercherDependanceArborescenceClasseMetier(partieChemin, (ArborescenceClasseMetier)curseurArborescence, listeRelationFiltree);
            }
            else if (curseurArborescence is ArborescenceNuple)
            {
                curseurArborescence = ChercherDependanceArborescenceNuple(partieChemin, (ArborescenceNuple)curseurArborescence);
            }

            return curseurArborescence;
        }

        #region Méthodes de traitement des chemins

        private static BusinessResult TraiterCheminCurrentItems(string chemin, int positionDansChemin, EnumTypeModuleEcranTravail typeModule)
        {
            var resultat = new BusinessResult();
            // CurrentItems is accepted only as the first portion of a path, and only in the
            // AssistantGenerique module.
            if (positionDansChemin > 0)
            {
                resultat.AddError(BusinessErrorKindsApplicationParametree.PamlPositionCurrentItems, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlPositionCurrentItems, chemin);
            }
            else if (typeModule != EnumTypeModuleEcranTravail.AssistantGenerique)
            {
                resultat.AddError(BusinessErrorKindsApplicationParametree.PamlCoherenceCurrentItems, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlCoherenceCurrentItems, chemin);
            }
            return resultat;
        }

        /// <summary>
        /// Traite un chemin se terminant par un composant.
        /// </summary>
        /// <param name="chemin">Le chemin.</param>
        /// <param name="typeComposantPaml">Le type de composant.</param>
        /// <param name="curseurArborescence">La position dans l'arbre.</param>
        /// <returns>Le résultat du traitement.</returns>
        private static BusinessResult TraiterComposant(string chemin, EnumTypeComposantPaml? typeComposantPaml, object curseurArborescence)
        {
            var resultat = new BusinessResult();

            //on contrôle que le dernier composant est compatible avec la donnée demandée par le composant en cours d'analyse
            bool caracteristique = curseurArborescence is DonneeDefinition;
            // With no component type, any final node is accepted.
            if (typeComposantPaml != null)
            {
                // An InputCollection needs a node that is not a data item, such as a relation
                // subtree. Every other component type needs a DonneeDefinition.
                if (caracteristique && typeComposantPaml.Value == EnumTypeComposantPaml.InputCollection)
                {
                    resultat.AddError(BusinessErrorKindsApplicationParametree.PamlInformationScalaireAttendue, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlInformationScalaireAttendue, chemin);
                }
                else if (!caracteristique && typeComposantPaml.Value != EnumTypeComposantPaml.InputCollection)
                {
                    resultat.AddError(BusinessErrorKindsApplicationParametree.PamlInformationUnitaireAttendue, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlInformationUnitaireAttendue, chemin);
                }
            }

            return resultat;
        }

        private static bool TraiterCheminAvecCheminComposantParent(string partieChemin, string cheminParent, object curseurArborescence, List<RelationClasseMetierFiltree> listeRelationClasseMetier)
        {
            // on va avancer le curseur en commençant à partir des racines du composant parent et ensuite la partie du chemin actuel en cours d'analyse
            bool chemRes = false;
            if (!string.IsNullOrWhiteSpace(cheminParent))
            {
                string[] chemins = cheminParent.Split('.');
                foreach (var ch in chemins)
                {
                    // Contains also matches "CurrentItems", so every CurrentItem or CurrentItems
                    // portion of the parent path is skipped while the cursor is advanced.
                    if (!ch.Contains("CurrentItem"))
                    {
                        curseurArborescence = AvancerCurseurArborescence(ch, curseurArborescence, listeRelationClasseMetier);
                    }
                }

                // Once a parent portion is not found, the cursor stays null and the current
                // portion is not searched.
                if (curseurArborescence != null)
                {
                    curseurArborescence = AvancerCurseurArborescence(partieChemin, curseurArborescence, listeRelationClasseMetier);
                }
                chemRes = curseurArborescence != null;
            }
            return chemRes;
        }
        #endregion
        #endregion
    }
}
