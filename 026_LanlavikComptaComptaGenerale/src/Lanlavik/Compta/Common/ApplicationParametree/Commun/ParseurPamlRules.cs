/*
 * Reads PAML screen descriptions (XML text or an already parsed XDocument) and turns them into
 * lists, binding maps and checks. DecrypterFichier joins each element under Form to the input
 * setting named by its Setting attribute and to the Value entries named by its braced attributes,
 * which gives a map from property name to data path. ListerRelationClasseMetierId,
 * RechercherElementParPath and ObtenirDefinitionClasseElementParPath resolve such dotted paths
 * through AnalyserElementParPath. That method walks the segments across class definitions,
 * relations and data, and returns the chain of items it matched along with warnings or errors. The
 * other methods list modal screens, extraction formulas, duplicate IndexedName values and extra
 * context classes, check setting attributes, and rename duplicates; every method is static and no
 * state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.XPath;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Stateless helper class; the two GetAttributeValue overloads are extension methods on
    /// XElement and are used throughout the class.
    /// </summary>
    public static class ParseurPamlRules
    {
        /// <summary>
        /// Path segment that steps into the current row of a collection; it is also inserted
        /// between a grid path and a column path.
        /// </summary>
        private const string caractereCurrentItem = "CurrentItem";
        /// <summary>
        /// Any segment starting with this word, in any case, is skipped during path resolution.
        /// </summary>
        private const string caractereCurrentItems = "CurrentItems";
        /// <summary>
        /// Segment whose last occurrence, when followed by CurrentItem, cuts off everything before
        /// that CurrentItem.
        /// </summary>
        private const string caractereModule = "Module";

        /// <summary>
        /// Constituer une liste de value id utilisé
        /// </summary>
        public static IEnumerable<string> ConstituerListeValueIdUtilise(XContainer lePaml)
        {
            // Scans every attribute of every descendant except Setting, keeps the values that
            // begin with a brace and strips all braces, so "{v12}" yields "v12"; the query is lazy
            // and runs again on each enumeration.
            return lePaml.Descendants()
                .SelectMany(c => c.Attributes())
                .Where(x => x.Name != PamlDescription.General.Setting && x.Value.StartsWith("{", StringComparison.OrdinalIgnoreCase))
                .Select(x => SupprimerAccolades(x.Value));
        }

        public static string? ObtenirParentPath(DetailPaml detail, string propriete)
        {
            string? parentPath = null;
            // Only the value-like properties of a grid column (Value, CellAccessibility,
            // OverrideValue) are resolved relative to the grid's Items path; every other property
            // gets null and is resolved as an absolute path.
            if (string.Equals(detail.TypeComposant, PamlDescription.General.InputColumn, StringComparison.Ordinal)
           && (string.Equals(propriete, PamlDescription.General.Value, StringComparison.Ordinal)
            || string.Equals(propriete, PamlDescription.General.CellAccessibility, StringComparison.Ordinal) || string.Equals(propriete, PamlDescription.ComputedField.OverrideValue, StringComparison.Ordinal)))
            {
                parentPath = detail.PathParent;
            }
            return parentPath;
        }

        /// <summary>
        /// Constitue une liste des Id écran modaux.
        /// </summary>
        /// <param name="lePaml">Le Paml.</param>
        /// <returns>La liste des Id écran modaux.</returns>
        public static List<Guid> ConstituerListeEcranModaux(string lePaml)
        {
            return ConstituerListeEcranModaux(XDocument.Parse(lePaml));
        }

        /// <summary>
        /// Constitue une liste des Id écran modaux.
        /// </summary>
        /// <param name="document">Le paml parsé.</param>
        /// <returns>La liste des Id écran modaux.</returns>
        public static List<Guid> ConstituerListeEcranModaux(XDocument document)
        {
            // A set, so that several buttons opening the same screen give a single id.
            var listeIdEcran = new HashSet<Guid>();
            if (document != null)
            {
                var attributActionValue = new[] { "OuvrirEcran", "OuvrirEcranPourInstance" };

                // Keeps only buttons whose Action is exactly one of the two screen-opening
                // actions; a missing Action attribute compares unequal and is skipped.
                var buttons = document.Root.Descendants("Button").Where(d => attributActionValue.Any(a => string.Equals(a, d.GetAttributeValue("Action"))));
                if (buttons != null)
                {
                    foreach (var idEcran in buttons.Select(x => x.GetAttributeValue("ActionParameter")))
                    {
                        if (idEcran != null)
                        {
                            // The parameter can carry extra parts after '$'; only the first part
                            // is read as a Guid, so "guid$x" gives guid, and a first part that is
                            // not a Guid is skipped without error.
                            var parties = idEcran.Split(new[] { '$' });
                            if (parties.Length >= 1 && Guid.TryParse(parties[0], out var idEcranInterne))
                            {
                                _ = listeIdEcran.Add(idEcranInterne);
                            }
                        }
                    }
                }
            }

            return listeIdEcran.ToList();
        }

        /// <summary>
        /// Constitue la liste des settings
        /// </summary>
        /// <param name="lePaml">Le paml.</param>
        /// <returns>La liste des settings</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1829:Utiliser la propriété Count ou Length", Justification = "Le passé en IEnumerable est bien volontaire car List ne remplit pas les besoins de l'appellant.")]
        public static List<XElement> ConstituerListeSetting(string lePaml)
        {
            // Parses the text and delegates; malformed XML makes XDocument.Parse throw.
            return ConstituerListeSetting(XDocument.Parse(lePaml));
        }

      /// <summary>
      /// Constitue la liste des settings
      /// </summary>
      /// <param name="lePaml">Le paml parsé.</param>
      /// <returns>La liste des settings</returns>
      public static List<XElement> ConstituerListeSetting(XDocument lePaml)
        {
            var lesSettings = new List<XElement>();

            if (lePaml != null)
            {
                // Only the first InputSettings element found at any depth is used, and only its
                // direct children are returned; with none, the list is empty.
                var inputSettings = lePaml.Root.Descendants(PamlDescription.General.InputSettings).FirstOrDefault();
                if (inputSettings != null)
                {
                    lesSettings.AddRange(inputSettings.Elements());
                }
            }

            return lesSettings;
        }

      /// <summary>
      /// Constitue la liste des valeurs
      /// </summary>
      /// <param name="lePaml">Le paml.</param>
      /// <returns>La liste des valeurs</returns>
      public static List<XElement> ConstituerListeValue(string lePaml)
        {
            return ConstituerListeValue(XDocument.Parse(lePaml));
        }

        /// <summary>
        /// Constitue la liste des valeurs
        /// </summary>
        /// <param name="lePaml">Le paml parsé.</param>
        /// <returns>La liste des valeurs</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1829:Utiliser la propriété Count ou Length", Justification = "Le passé en IEnumerable est bien volontaire car List ne remplit pas les besoins de l'appelant.")]
        public static List<XElement> ConstituerListeValue(XDocument lePaml)
        {
            var lesValues = new List<XElement>();

            if (lePaml != null)
            {
                // Takes the direct Value children of the root's Values element, which are the
                // id-to-path entries looked up by GetPathFromValue.
                lesValues.AddRange(lePaml.Root.Element(PamlDescription.General.Values).Elements(PamlDescription.General.Value));
            }

            return lesValues;
        }

        /// <summary>
        /// Builds one DetailPaml per element under Form that has at least one binding resolved to a
        /// path, keyed by attribute name; XDocument.Parse throws on malformed text.
        /// </summary>
        public static List<DetailPaml> DecrypterFichier(string contenuFichier)
        {
            var listeDetailPaml = new List<DetailPaml>();

            var lePaml = XDocument.Parse(contenuFichier);

            // Both lists are built once and reused for every element in the loop below.
            var listeSetting = ConstituerListeSetting(lePaml);
            var listeValue = ConstituerListeValue(lePaml);

            // Descendants covers every depth under Form, so nested components are processed as
            // well as top-level ones.
            foreach (var element in lePaml.Root.Element(PamlDescription.General.Form).Descendants())
            {
                var detailPaml = new DetailPaml { ListeProprieteBindee = new Dictionary<string, string>() };
                detailPaml.TypeComposant = element.Name.LocalName;

                // The Setting attribute holds a braced id; braces are removed before the lookup,
                // which is ordinal and case sensitive.
                var setting = GetElementFromId(listeSetting, element.GetAttributeValue(PamlDescription.General.Setting, true));

                if (setting != null)
                {
                    detailPaml.TypeSetting = setting.Name.LocalName;

                    // Braced attributes of the referenced setting are added first; the element's
                    // own bindings below go into the same dictionary, and Dictionary.Add throws if
                    // both bind the same attribute name.
                    foreach (var propriete in ObtenirListeProprieteBindee(setting))
                    {
                        var path = GetPathFromValue(listeValue, propriete);
                        if (!string.IsNullOrWhiteSpace(path))
                        {
                            detailPaml.ListeProprieteBindee.Add(propriete.Name.LocalName, path);
                        }
                    }
                }

                if (string.Equals(detailPaml.TypeComposant, PamlDescription.General.InputColumn, StringComparison.Ordinal))
                {
                    // For a grid column the grandparent element is expected to carry the Items
                    // binding of the grid; its resolved path becomes PathParent, or null when the
                    // grandparent has no such binding.
                    var parent = element.Parent?.Parent;
                    if (parent != null)
                    {
                        var itemsProperty = ObtenirListeProprieteBindee(parent)?.FirstOrDefault(x => x.Name == PamlDescription.General.Items);
                        detailPaml.PathParent = GetPathFromValue(listeValue, itemsProperty);
                    }
                }

                foreach (var propriete in ObtenirListeProprieteBindee(element))
                {
                    var path = GetPathFromValue(listeValue, propriete);
                    if (!string.IsNullOrWhiteSpace(path))
                    {
                        detailPaml.ListeProprieteBindee.Add(propriete.Name.LocalName, path);
                    }
                }

                // Elements without any resolved binding are left out of the result.
                if (!detailPaml.ListeProprieteBindee.IsNullOrEmpty())
                {
                    listeDetailPaml.Add(detailPaml);
                }
            }

            return listeDetailPaml;
        }

        /// <summary>
        /// ListerClasseNommee
        /// </summary>
        /// <param name="paml">Le paml</param>
        /// <param name="listePerimetreSuffixe">Les suffixes de périmètre.</param>
        /// <returns>La liste des classes nommées</returns>
        public static HashSet<ElementParametrable> ListerClasseNommee(string paml, List<string> listePerimetreSuffixe)
        {
            // The comparer treats two elements as equal when both the perimeter suffix and the
            // business identifier match, so one entry is kept per pair.
            var retour = new HashSet<ElementParametrable>(new GenericEqualityComparer<ElementParametrable>((c1, c2) => c1.SuffixePerimetre.Equals(c2.SuffixePerimetre) && c1.IdentifiantMetier.Equals(c2.IdentifiantMetier)));
            var balise = XDocument.Parse(paml).Root;
            // Value entries without a Path attribute are ignored.
            foreach (var element in balise.Element(PamlDescription.General.Values).Elements(PamlDescription.General.Value).Where(e => e.Attribute(PamlDescription.General.Path) != null))
            {
                var elementParametre = ElementParametrableRules.ConstituerElementParametrable(element.Attribute(PamlDescription.General.Path).Value, false);

                // ConstituerElementParametrable can yield null for a path it cannot interpret;
                // such paths and those whose suffix is not in the requested list are dropped.
                if (elementParametre != null && listePerimetreSuffixe.Contains(elementParametre.SuffixePerimetre))
                {
                    retour.Add(elementParametre);
                }
            }

            return retour;
        }
        /// <summary>
        /// ListerRelationClasseMetierId
        /// </summary>
        /// <param name="paml">Le paml</param>
        /// <returns>La liste des ids de relation</returns>
        public static BusinessResult<HashSet<Guid>> ListerRelationClasseMetierId(string paml
            , IEnumerable<DefinitionClasse> listeParametrageClasseDansEcran
            , IEnumerable<RelationClasseMetierFiltreePourUtilisation> listeRelationClasseMetierFiltree
            , IEnumerable<DefinitionClasse> listeParametrageClasseMappee
            , Guid classeMaitreId
            , EnumTypeModuleEcranTravail typeModule)
        {
            var retour = new BusinessResult<HashSet<Guid>>
            {
                Value = new HashSet<Guid>(),
            };

            // Every bound path of every component is resolved; the walk stops at the first path
            // whose analysis fails, and the result then carries the errors and the ids gathered so
            // far.
            var simulePaml = DecrypterFichier(paml);
            foreach (var detail in simulePaml)
            {
                foreach (var propriete in detail.ListeProprieteBindee)
                {
                    var elementCherche = AnalyserElementParPath(propriete.Value, ObtenirParentPath(detail, propriete.Key), listeParametrageClasseDansEcran, listeRelationClasseMetierFiltree, listeParametrageClasseMappee, classeMaitreId, typeModule);
                    // Merging brings in warnings as well as errors; warnings do not stop the loop.
                    retour.Merge(elementCherche);
                    if (!retour.IsSuccess)
                    {
                        return retour;
                    }

                    // Traduction des retours en ids de relation.
                    foreach (var item in elementCherche.Value.Where(o => o is RelationClasseMetierPourUtilisation).Cast<RelationClasseMetierPourUtilisation>())
                    {
                        retour.Value.Add(item.Id);
                    }
                }
            }

            return retour;
        }
        public static List<string> ObtenirListeNomClasseSupplementaire(string lePaml)
        {
            var listeRetour = new List<string>();
            if (lePaml != null)
            {
                // The query is lazy, so each Any below scans the Value paths again.
                var proprietes = XDocument.Parse(lePaml).Root.Descendants(PamlDescription.General.Value)
                    .Select(x => x.Attribute(PamlDescription.General.Path))
                    .Where(a => a != null);

                // The match is a case-insensitive prefix test, so a path starting with a longer
                // name that begins with this one also counts; the four names are always added in
                // this fixed order, each at most once.
                if (proprietes.Any(p => p.Value.StartsWith(ClasseMappageHelper.NomDPEntreprise, StringComparison.OrdinalIgnoreCase)))
                {
                    listeRetour.Add(ClasseMappageHelper.NomDPEntreprise);
                }

                if (proprietes.Any(p => p.Value.StartsWith(ClasseMappageHelper.NomContexteApplication, StringComparison.OrdinalIgnoreCase)))
                {
                    listeRetour.Add(ClasseMappageHelper.NomContexteApplication);
                }

                if (proprietes.Any(p => p.Value.StartsWith(ClasseMappageHelper.NomContexteComptaMetier, StringComparison.OrdinalIgnoreCase)))
                {
                    listeRetour.Add(ClasseMappageHelper.NomContexteComptaMetier);
                }

                if (proprietes.Any(p => p.Value.StartsWith(ClasseMappageHelper.NomContexteEdition, StringComparison.OrdinalIgnoreCase)))
                {
                    listeRetour.Add(ClasseMappageHelper.NomContexteEdition);
                }
            }

            return listeRetour;
        }

        public static string GetAttributeValue(this XElement element, string attributeName)
        {
            // Returns the raw attribute value with its braces kept.
            return GetAttributeValue(element, attributeName, false);
        }

        /// <summary>
        /// GetAttributeValue
        /// </summary>
        /// <param name="element">L'élément.</param>
        /// <param name="attributeName">L'attribut.</param>
        /// <param name="supprimerAccolade">supprimer l'accolade</param>
        /// <returns>Le résultat</returns>
        public static string GetAttributeValue(this XElement element, string attributeName, bool supprimerAccolade)
        {
            // Null when the element or the attribute is missing; with supprimerAccolade every
            // brace in the value is removed.
            string? retour = null;
            if (element != null)
            {
                var attribute = element.Attribute(attributeName);
                if (attribute != null)
                {
                    retour = attribute.Value;
                    if (supprimerAccolade)
                    {
                        retour = SupprimerAccolades(retour);
                    }
                }
            }

            return retour;
        }

        public static XElement? GetElementFromId(IEnumerable<XElement> listeElement, string id)
        {
            XElement? element = null;
            // A null, empty or whitespace id returns null without scanning the list.
            if (!string.IsNullOrWhiteSpace(id))
            {
                // First element whose Id attribute matches exactly (ordinal); elements without Id
                // never match.
                element = listeElement.FirstOrDefault(x => string.Equals(x.GetAttributeValue(PamlDescription.General.Id), id, StringComparison.Ordinal));
            }

            return element;
        }

        /// <summary>
        /// RechercherElementParPath
        /// </summary>
        /// <param name="pathDonnee">Le path de la donnée.</param>
        /// <param name="pathGrille">Le path de la grille </param>
        /// <returns>Le dernier élément trouvé</returns>
        public static BusinessResult<object?> RechercherElementParPath(string pathDonnee, string pathGrille, IEnumerable<DefinitionClasse> listeParametrageClasseDansEcran, IEnumerable<RelationClasseMetierFiltreePourUtilisation> listeRelationClasseMetierFiltree, IEnumerable<DefinitionClasse> listeParametrageClasseMappee, Guid classeMaitreId, EnumTypeModuleEcranTravail typeModule)
        {
            var retour = new BusinessResult<object?>();
            
            var elementCherche = AnalyserElementParPath(pathDonnee, pathGrille
                , listeParametrageClasseDansEcran, listeRelationClasseMetierFiltree, listeParametrageClasseMappee, classeMaitreId, typeModule);
            retour.Merge(elementCherche);

            if (retour.IsSuccess)
            {
                // Keeps only the last item of the resolved chain, which is the class, relation,
                // data or n-uple matched by the final segment reached; on failure Value stays at
                // its default.
                retour.Value = elementCherche.Value?.LastOrDefault();
            }

            return retour;
        }

        /// <summary>
        /// Analyser Element Par Path
        /// </summary>
        /// <param name="pathDonnee">Le path de la donnée.</param>
        /// <param name="pathGrille">Le path de la grille </param>
        /// <returns>La classe</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "CA1502:Éviter une complexité cyclomatique excessive", Justification = @"Traite tout les cas de paml")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "CA1506:Éviter une classe couplée à l'excès", Justification = @"Traite tout les cas de paml")]
        private static BusinessResult<List<object?>> AnalyserElementParPath(string pathDonnee, string? pathGrille, IEnumerable<DefinitionClasse> listeParametrageClasseDansEcran, IEnumerable<RelationClasseMetierFiltreePourUtilisation> listeRelationClasseMetierFiltree, IEnumerable<DefinitionClasse> listeParametrageClasseMappee, Guid classeMaitreId, EnumTypeModuleEcranTravail typeModule)
        {
            var retour = new BusinessResult<List<object?>>();
            // An empty or whitespace data path leaves Value null rather than an empty list, and
            // adds no error.
            if (!string.IsNullOrWhiteSpace(pathDonnee))
            {
                retour.Value = new List<object?>();

                // Column paths are made absolute under their grid: pathGrille "Ecritures" and
                // pathDonnee "Montant" give "Ecritures.CurrentItem.Montant".
                var path = (!string.IsNullOrWhiteSpace(pathGrille) ? pathGrille + "." + caractereCurrentItem + "." : string.Empty) + pathDonnee;

                // A copy, so mapped definitions can be appended without changing the caller's
                // list; screen definitions come first and win in the FirstOrDefault and First
                // lookups.
                var parametrageClasse = new List<DefinitionClasse>(listeParametrageClasseDansEcran);
                if (listeParametrageClasseMappee != null)
                {
                    parametrageClasse.AddRange(listeParametrageClasseMappee);
                }

                var lesPaths = path.Split('.').ToList();

                var indexModule = lesPaths.LastIndexOf(caractereModule);
                // With "A.Module.CurrentItem.B" the last Module is at index 1, Skip(2) drops "A"
                // and "Module", and the walk uses "CurrentItem.B".
                if (indexModule >= 0 && string.Equals(lesPaths.ElementAtOrDefault(indexModule + 1), caractereCurrentItem, StringComparison.Ordinal))
                {
                    lesPaths = new List<string>(lesPaths.Skip(indexModule + 1));
                }

                // When the first segment names a class code (compared case-insensitively), the
                // walk starts at that class and the segment is consumed; otherwise it starts at
                // the master class and the segment is kept, as with a leading CurrentItem.
                string? codeClasseDebutChemin = ((ElementParametrable?)ElementParametrableRules.ConstituerElementParametrablePeriode(lesPaths[0]))?.IdentifiantMetier;
                var classeEnCours = parametrageClasse.FirstOrDefault(c => string.Compare(c.ClasseMetier.CodeClasse, codeClasseDebutChemin, StringComparison.OrdinalIgnoreCase) == 0);
                if (classeEnCours == null)
                {
                    // Si CurrentItem on prend la classe Maitre, sinon cela veut dire que le path utilise un CodeClasse comme premier élément
                    classeEnCours = parametrageClasse.First(d => d.ClasseMetier.Id.IsEqual(classeMaitreId));
                }
                else
                {
                    lesPaths.RemoveAt(0);
                }

                // La grille doit contenir le path de la classe mère
                var classeMetierEnCoursId = classeEnCours!.ClasseMetier.Id;

                // Ce dernier sert à récupérer le code classe intermédiaire par exemple ijusqu'à la classe que l'on cherche.
                // Ainsi, lorsque l'on cherche par exemple le path "EvaluationAnalytique.CompteAnalytique.ClasseCode1", le dernier renvoyé (4ème)
                // peut être soit via la classe EvaluationAnalytique (dernier dans la liste parametrageClasse), soit via le code classe renvoyé
                // par le path (EvaluationAnalytique.CompteAnalytique)
                object? elementTrouve = null;
                // The start class is always the first entry of the returned chain; each resolved
                // segment is appended after it in order.
                var dernierElementTrouve = (object?)classeEnCours;
                retour.Value.Add(dernierElementTrouve);

                for (var i = 0; i < lesPaths.Count; i++)
                {
                    // Only the first run of word characters is kept, so an indexed segment such as
                    // "Lignes[2]" is looked up as "Lignes".
                    var match = Regex.Match(lesPaths[i], @"\w+", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
                    if (match.Success)
                    {
                        var nomElementReel = match.Value;
                        if (nomElementReel.StartsWith(caractereCurrentItems, StringComparison.OrdinalIgnoreCase))
                        {
                            // On utilise bien le reste du test pour faire avec des minuscules aussi :/
                            if (i == 0 && typeModule == EnumTypeModuleEcranTravail.Module)
                            {
                                retour.AddWarning(BusinessErrorKindsApplicationParametree.PamlCheminIncorrect, "ApplicationParametree.Commun.MessageParseurPaml.InfoPathPamlInvalideTypeModule", pathDonnee, caractereCurrentItems, typeModule.GetResourceString());
                            }

                            continue;
                        }

                        if (string.Equals(nomElementReel, caractereCurrentItem, StringComparison.Ordinal))
                        {
                            // A leading CurrentItem is not expected on a grid screen; elsewhere,
                            // stepping into the current item of a relation whose child cardinality
                            // is single is reported unless it is the last segment.
                            if (i == 0 && typeModule == EnumTypeModuleEcranTravail.GrilleEcran)
                            {
                                retour.AddWarning(BusinessErrorKindsApplicationParametree.PamlCheminIncorrect, "ApplicationParametree.Commun.MessageParseurPaml.InfoPathPamlInvalideTypeModule", pathDonnee, caractereCurrentItem, typeModule.GetResourceString());
                            }
                            else if (i < lesPaths.Count - 1 && dernierElementTrouve is RelationClasseMetierPourUtilisation relClasseMetier && relClasseMetier.CardinaliteEnfant.EstUnitaire())
                            {
                                retour.AddWarning(BusinessErrorKindsApplicationParametree.PamlCheminIncorrect, "ApplicationParametree.Commun.MessageParseurPaml.InfoPathPamlInvalideCardinalite", caractereCurrentItem, relClasseMetier.Libelle, relClasseMetier.CardinaliteEnfant.GetResourceString());
                            }

                            // Resetting to null means nothing is appended for this segment and the
                            // next segment's missing-CurrentItem check below does not fire.
                            elementTrouve = null;

                            continue;
                        }

                        // After a one-to-many relation the next name must follow a CurrentItem or
                        // an indexed segment: "Lignes.Montant" warns, while
                        // "Lignes.CurrentItem.Montant" (elementTrouve reset) and
                        // "Lignes[0].Montant" (index matched) do not.
                        if (dernierElementTrouve is RelationClasseMetierPourUtilisation relationClasseMetierDernierElementTrouve && (relationClasseMetierDernierElementTrouve.CardinaliteEnfant == EnumCardinalite.UnN || relationClasseMetierDernierElementTrouve.CardinaliteEnfant == EnumCardinalite.ZeroN))
                        {
                            if (elementTrouve != null && !Regex.IsMatch(lesPaths[i - 1], @"\w+\[[0-9]+\]", RegexOptions.None, Constants.RegexDefaultMatchTimeout))
                            {
                                retour.AddWarning(BusinessErrorKindsApplicationParametree.PamlCheminIncorrect, "ApplicationParametree.Commun.MessageParseurPaml.InfoPathPamlInvalideCurrenItemManquant", nomElementReel, relationClasseMetierDernierElementTrouve.Libelle, caractereCurrentItem, relationClasseMetierDernierElementTrouve.CardinaliteEnfant.GetResourceString());
                            }
                        }

                        // Lookup order is the class's own relations, then filtered relations (the
                        // passed list followed by the class's own), then data by CodeMetier, then
                        // n-uple relations by label, all case-insensitive.
                        var relationExiste = classeEnCours.ListeRelationClasseMetier.FirstOrDefault(r => r.ClasseMetierParentId.IsEqual(classeMetierEnCoursId) && string.Compare(r.Libelle, nomElementReel, StringComparison.OrdinalIgnoreCase) == 0);
                        if (relationExiste != null)
                        {
                            // Crossing a relation moves the walk to its child class; data and
                            // n-uple matches leave the current class unchanged.
                            classeMetierEnCoursId = relationExiste.ClasseMetierEnfantId;
                            // First throws when the child class of a matched relation is absent
                            // from both definition lists.
                            classeEnCours = parametrageClasse.First(k => k.ClasseMetier.Id.IsEqual(classeMetierEnCoursId));
                            elementTrouve = relationExiste;
                        }
                        else
                        {
                            var relationFiltreeExiste = listeRelationClasseMetierFiltree.Concat(classeEnCours.ListeRelationClasseMetierFiltree).FirstOrDefault(r => r.ClasseMetierParentId.IsEqual(classeMetierEnCoursId) && string.Compare(r.Libelle, nomElementReel, StringComparison.OrdinalIgnoreCase) == 0);
                            if (relationFiltreeExiste != null)
                            {
                                classeMetierEnCoursId = relationFiltreeExiste.ClasseMetierEnfantId;
                                classeEnCours = parametrageClasse.First(k => k.ClasseMetier.Id.IsEqual(classeMetierEnCoursId));
                                elementTrouve = relationFiltreeExiste;
                            }
                            else
                            {
                                elementTrouve = classeEnCours.ListeDonnee.FirstOrDefault(d => string.Compare(d.CodeMetier, nomElementReel, StringComparison.OrdinalIgnoreCase) == 0);
                                if (elementTrouve == null)
                                {
                                    elementTrouve = classeEnCours.ListeRelationNuple.FirstOrDefault(d => string.Compare(d.Libelle, nomElementReel, StringComparison.OrdinalIgnoreCase) == 0);
                                }

                                if (elementTrouve == null)
                                {
                                    // The message names the unresolved tail, for example
                                    // "Compte.Code" when "Compte" is the first segment not found;
                                    // grid paths also report the grid path.
                                    if (!string.IsNullOrWhiteSpace(pathGrille))
                                    {
                                        retour.AddError(BusinessErrorKindsApplicationParametree.PamlCheminIncorrect, "ApplicationParametree.Commun.MessageParseurPaml.InfoPathPamlInvalideGrille", pathDonnee, pathGrille, string.Join(".", lesPaths.Skip(i)));
                                    }
                                    else
                                    {
                                        retour.AddError(BusinessErrorKindsApplicationParametree.PamlCheminIncorrect, "ApplicationParametree.Commun.MessageParseurPaml.InfoPathPamlInvalide", pathDonnee, string.Join(".", lesPaths.Skip(i)));
                                    }

                                    // Stops the walk, so Value holds the chain only up to the last
                                    // resolved segment, and the added error makes the result fail.
                                    break;
                                }
                            }
                        }
                    }

                    // Only segments that resolved to an item are appended, and the last appended
                    // item is what the cardinality checks compare against.
                    if (elementTrouve != null)
                    {
                        dernierElementTrouve = elementTrouve;
                        retour.Value.Add(dernierElementTrouve);
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// ObtenirDefinitionClasseElementParPath
        /// </summary>
        /// <param name="pathDonnee">Le path de la donnée.</param>
        /// <param name="pathGrille">Le path de la grille </param>
        /// <returns>La classe</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "CA1502:Éviter une complexité cyclomatique excessive", Justification = @"Traite tout les cas de paml")]
        public static BusinessResult<DefinitionClasse?> ObtenirDefinitionClasseElementParPath(string pathDonnee, string pathGrille, IEnumerable<DefinitionClasse> listeParametrageClasseDansEcran, IEnumerable<RelationClasseMetierFiltreePourUtilisation> listeRelationClasseMetierFiltree, IEnumerable<DefinitionClasse> listeParametrageClasseMappee, Guid classeMaitreId, EnumTypeModuleEcranTravail typeModule)
        {
            var retour = new BusinessResult<DefinitionClasse?>();

            var elementCherche = AnalyserElementParPath(pathDonnee, pathGrille
                , listeParametrageClasseDansEcran, listeRelationClasseMetierFiltree, listeParametrageClasseMappee, classeMaitreId, typeModule);
            retour.Merge(elementCherche);

            if (retour.IsSuccess)
            {
                // The last relation crossed decides the class; its child definition is searched
                // only among screen definitions, so Value is null when the child exists only among
                // mapped definitions.
                var relation = elementCherche.Value?.Where(o => o is RelationClasseMetierPourUtilisation).Cast<RelationClasseMetierPourUtilisation>().LastOrDefault();
                if (relation != null)
                {
                    retour.Value = listeParametrageClasseDansEcran.FirstOrDefault(df => df.ClasseMetier.Id.IsEqual(relation.ClasseMetierEnfantId));
                }
                else
                {
                    // Without any relation in the chain, the result is the last DefinitionClasse
                    // entry, such as the start class.
                    retour.Value = elementCherche.Value?.Where(o => o is DefinitionClasse).Cast<DefinitionClasse>().LastOrDefault();
                }
            }

            return retour;
        }

        /// <summary>
        /// TesterSiPathReferencePeriodeNonEnCours
        /// </summary>
        /// <param name="path">Path</param>
        /// <returns>Exact</returns>
        public static bool TesterSiPathReferencePeriodeNonEnCours(string path)
        {
            var refencePeriodeNonCoursTrouve = false;
            if (!path.IsNullOrEmpty())
            {
                // Matches brackets holding an optional N or P, an optional sign and one digit:
                // "Solde[N-1]" gives -1 and "Solde[0]" gives 0, while "[12]" does not match.
                var matchReferencePeriode = Regex.Match(path, @"\[[NP]?(?<periode>[+-]?\d)\]", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
                while (matchReferencePeriode.Success)
                {
                    // Returns true at the first non-zero offset; a path whose every reference is
                    // 0, or that has none, gives false, as does a null or empty path.
                    refencePeriodeNonCoursTrouve = int.Parse(matchReferencePeriode.Groups["periode"].Value, CultureInfo.InvariantCulture) != 0;
                    if (refencePeriodeNonCoursTrouve)
                    {
                        break;
                    }

                    matchReferencePeriode = matchReferencePeriode.NextMatch();
                }
            }

            return refencePeriodeNonCoursTrouve;
        }

        /// <summary>
        /// ControlerListeSetting
        /// </summary>
        /// <param name="listeSetting">Liste des Setting</param>
        /// <returns>BusinessResult</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1829:Utiliser la propriété Count ou Length", Justification = "Le passé en IEnumerable est bien volontaire car List ne remplit pas les besoins de l'appelant.")]
        public static BusinessResult ControlerListeSetting(List<XElement> listeSetting)
        {
            var result = new BusinessResult();

            // Every setting is checked and all results are merged, so one call reports the errors
            // of all settings; settings of other kinds are ignored.
            foreach (var setting in listeSetting)
            {
                if (setting.Name.LocalName.Equals(PamlDescription.ComputedField.InputSetting))
                {
                    result.Merge(ControlerComputedField(setting));
                }
                else if (setting.Name.LocalName.Equals(PamlDescription.General.CurrencyInputSetting))
                {
                    result.Merge(ControlerFormatMonetaire(setting));
                }
            }

            return result;
        }

        /// <summary>
        /// ControlerComputedField
        /// </summary>
        /// <param name="setting">Setting</param>
        /// <returns>BusinessResult</returns>
        private static BusinessResult ControlerComputedField(XElement setting)
        {
            var result = new BusinessResult();
            var typeDateEtHeure = false;
            var overridable = false;
            var typeDonneeAttribute = setting.Attribute(PamlDescription.ComputedField.TypeDonnee);
            var overridableAttribute = setting.Attribute(PamlDescription.ComputedField.Overridable);
            var overrideValue = setting.Attribute(PamlDescription.ComputedField.OverrideValue);
            var id = setting.Attribute(PamlDescription.General.Id);

            if (typeDonneeAttribute != null)
            {
                // The type is given as a translated enumeration label; an unknown label is an
                // error and stops the checks below.
                var enumTypeDonnee = EnumerationHelperBrameRio.ObtenirEnumDepuisChaineTraduite<EnumTypeDonnee>(typeDonneeAttribute.Value);
                if (enumTypeDonnee != null)
                {
                    typeDateEtHeure = enumTypeDonnee == EnumTypeDonnee.Date
                                      || enumTypeDonnee == EnumTypeDonnee.DateTime;

                    if (enumTypeDonnee == EnumTypeDonnee.Monetaire)
                    {
                        // Computed monetary fields reuse the currency format rules, and a format
                        // error there also skips the later checks.
                        result.Merge(ControlerFormatMonetaire(setting));
                    }
                }
                else
                {
                    result.AddError(BusinessErrorKindsApplicationParametree.PamlTypeEtValeurProprieteIncoherent, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlTypeEtValeurProprieteIncoherent, typeDonneeAttribute.Value, PamlDescription.ComputedField.TypeDonnee);
                }
            }

            if (result.IsSuccess)
            {
                // A missing Overridable attribute means false; a value bool.TryParse cannot read
                // is an error.
                if (overridableAttribute != null && !bool.TryParse(overridableAttribute.Value, out overridable))
                {
                    result.AddError(BusinessErrorKindsApplicationParametree.PamlParametrageChampForcageIncoherent, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlParametrageChampForcageIncoherent, id.Value, PamlDescription.ComputedField.Overridable, PamlDescription.ComputedField.OverrideValue);
                }
            }

            if (result.IsSuccess)
            {
                // OverrideValue must be present exactly when Overridable is true:
                // Overridable="true" without OverrideValue warns, as does OverrideValue with
                // Overridable absent or false.
                if ((overrideValue != null && !overridable) || (overrideValue == null && overridable))
                {
                    result.AddWarning(BusinessErrorKindsApplicationParametree.PamlParametrageChampForcageIncoherent, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlParametrageChampForcageIncoherent, id.Value, PamlDescription.ComputedField.Overridable, PamlDescription.ComputedField.OverrideValue);
                }
                else if (overrideValue == null && !overridable && typeDateEtHeure)
                {
                    result.AddWarning(BusinessErrorKindsApplicationParametree.PamlIsDateSeul, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlIsDateSeul, id.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// ControlerFormatMonetaire
        /// </summary>
        /// <param name="setting">Setting</param>
        /// <returns>BusinessResult</returns>
        private static BusinessResult ControlerFormatMonetaire(XElement setting)
        {
            var result = new BusinessResult();
            var format = setting.Attribute(PamlDescription.General.Format);
            var id = setting.Attribute(PamlDescription.General.Id);

            // The check runs only when both Format and Id are present; otherwise the setting
            // passes.
            if (format != null && id != null)
            {
                if (!FormattageDonneeRules.DecomposerFormatMonetaire(format.Value, out var signesPartieEntiere, out var signesPartieDecimale))
                {
                    result.AddError(BusinessErrorKindsApplicationParametree.PamlSettingFormatMonetaireIncorrect, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlSettingFormatMonetaireIncorrect, format.Value);
                }
                else if (signesPartieEntiere > 10 || signesPartieDecimale > 10)
                {
                    result.AddError(BusinessErrorKindsApplicationParametree.PamlSettingFormatMonetaireIncorrect, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlSettingValeurFormatMonetaireIncorrect, id.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// ControlerExtracteurModule
        /// </summary>
        /// <param name="pamlDescrition">Le paml de l'écran</param>
        /// <returns>BusinessResult</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification = "type XContainer gère déjà ceci")]
        public static BusinessResult ControlerExtracteurModule(string pamlDescrition)
        {
            var retour = new BusinessResult();
            // Every ExtracteurModule at any depth under Form is checked, and each one lacking a
            // non-empty TypeModule adds its own error.
            foreach (var extracteurModule in XDocument.Parse(pamlDescrition).Root.Element(PamlDescription.General.Form).Descendants().Where(xElement => xElement.Name == "ExtracteurModule"))
            {
                var typeModule = extracteurModule.Attribute(PamlDescription.ExtracteurModule.TypeModule);
                if (typeModule == null || typeModule.Value.IsNullOrEmpty())
                {
                    retour.AddError(BusinessErrorKindsApplicationParametree.PamlExtracteurModuleTypeModuleManquant, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlExtracteurModuleTypeModuleManquant);
                }
            }

            return retour;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification = "type XContainer gère déjà ceci")]
        public static List<string> ObtenirListeFormuleExtraction(string pamlDescrition)
        {
            var listeRetour = new List<string>();
            var xElement = XDocument.Parse(pamlDescrition).Root.Element(PamlDescription.General.Form);
            if (xElement != null)
            {
                // Balance extractors are listed before grand livre extractors, each group in
                // document order; formulas are returned raw, braces included.
                foreach (var extracteur in xElement.Descendants(PamlDescription.ExtracteurBalance.NomComposant).Concat(xElement.Descendants(PamlDescription.ExtracteurGrandLivre.NomComposant)))
                {
                    var formuleBinding = extracteur.GetAttributeValue(PamlDescription.ExtracteurComptable.FormuleExtraction);
                    if (!string.IsNullOrEmpty(formuleBinding))
                    {
                        listeRetour.Add(formuleBinding);
                    }
                }
            }

            return listeRetour;
        }

        public static List<string> ObtenirIndexedNameEnDoublons(string pamlDescrition)
        {
            var listeRetour = new List<string>();
            var document = XDocument.Parse(pamlDescrition);

            if (document != null)
            {
                // Selects every element carrying IndexedName at any depth, groups by exact value
                // and keeps the values found more than once, sorted: two "Total" and one "Net"
                // give ["Total"].
                listeRetour = document
                              .XPathSelectElements($"//*[@{PamlDescription.General.IndexedName}]")
                              .GroupBy(x => x.Attribute(PamlDescription.General.IndexedName).Value)
                              .Where(x => x.Count() > 1)
                              .OrderBy(x => x.Key)
                              .Select(x => x.Key)
                              .ToList();
            }

            return listeRetour;
        }

        public static string NettoyerPalmAvecIndexedNameEnDoublons(string pamlDescrition, List<string> listIndexedNameEnDoublons)
        {
            var document = XDocument.Parse(pamlDescrition);

            if (document != null)
            {
                foreach (var indexedName in listIndexedNameEnDoublons)
                {
                    // Document order decides which element keeps the name: the first one, and the
                    // others get "_1", "_2" and so on, so three "Total" become Total, Total_1,
                    // Total_2.
                    var xElements = document.Descendants().Where(x => string.Equals(x.GetAttributeValue(PamlDescription.General.IndexedName), indexedName, StringComparison.Ordinal));
                    var numInc = 1;
                    foreach (var xElement in xElements)
                    {
                        // The query is re-evaluated on each First call; the first element keeps
                        // its name, so it is still the one returned.
                        if (xElements.First() != xElement)
                        {
                            xElement.Attribute(PamlDescription.General.IndexedName).Value = $"{indexedName}_{numInc++}";
                        }
                    }
                }

                // Saving through a stream writes the XML declaration, which XDocument.ToString
                // leaves out; documents without a declaration are returned through ToString.
                if (document.Declaration != null)
                {
                    string documentText;

                    using (var memoryStream = new MemoryStream())
                    {
                        document.Save(memoryStream);
                        memoryStream.Seek(0, SeekOrigin.Begin);
                        documentText = new StreamReader(memoryStream).ReadToEnd();
                    }

                    return documentText;
                }

                return document.ToString();
            }

            return pamlDescrition;
        }

        /// <summary>
        /// ConvertirPamlEnStream
        /// </summary>
        /// <param name="contenuDuPaml">Contenu du fichier Paml.</param>
        /// <returns>MemoryStream</returns>
        public static MemoryStream ConvertirPamlEnStream(string contenuDuPaml)
        {
            // The writer is flushed but not disposed, since disposing it would close the returned
            // stream; the stream's position is left after the written text, so a reader must seek
            // to the start first.
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(contenuDuPaml);
            writer.Flush();
            return stream;
        }

        /// <summary>
        /// Supprimer accolade d'une chaîne de caractère
        /// </summary>
        /// <param name="chaineOriginal">Chaine original.</param>
        /// <returns>Sans Accolades</returns>
        public static string SupprimerAccolades(string chaineOriginal)
        {
            // Removes every brace anywhere in the text, not only at the ends, so "{a}{b}" gives
            // "ab"; null or whitespace text is returned unchanged.
            return !string.IsNullOrWhiteSpace(chaineOriginal) ? chaineOriginal.Replace("{", string.Empty).Replace("}", string.Empty) : chaineOriginal;
        }

        private static IEnumerable<XAttribute>? ObtenirListeProprieteBindee(XElement element)
        {
            if (element == null)
            {
                return null;
            }

            var attributes = element.Attributes();
            if (attributes == null)
            {
                return null;
            }

            // An attribute counts as bound when its value contains a brace pair anywhere, so
            // "x{y}z" qualifies; Setting is excluded because it names a setting rather than a
            // Value entry.
            return attributes.Where(x => x.Name != PamlDescription.General.Setting && Regex.IsMatch(x.Value, "{.*}", RegexOptions.None, Constants.RegexDefaultMatchTimeout));
        }

        private static string GetPathFromValue(IEnumerable<XElement> listeValues, XAttribute? propriete)
        {
            string? path = null;
            if (propriete != null)
            {
                // Two-step lookup: the braced attribute value, stripped of braces, is a Value id,
                // and that Value's Path attribute is the result; null when any link is missing.
                var valueElement = GetElementFromId(listeValues, SupprimerAccolades(propriete.Value));
                if (valueElement != null)
                {
                    path = valueElement.GetAttributeValue(PamlDescription.General.Path);
                }
            }

            return path;
        }
    }
}
