/*
 * Loads formula-completion elements in the background, keeps them in an application-scoped cache
 * keyed by completion type, and builds the syntax-highlighting definition for the formula editor
 * from them. DemarrerPrechargementComplet asks the service only for types not yet cached. The
 * worker's Finished event, or a blocking wait in CheckCacheListeCompletion, leads to
 * FinChargementCompletionListe. That method merges the results, adds fixed functions and virtual
 * data, rebuilds the highlighting and raises the loaded notification. The worker field acts as the
 * "load in progress" marker, and ClearCache empties the cache so the next request reloads.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml;
    using Lanlavik.AvalonEdit.Highlighting;
    using Lanlavik.AvalonEdit.Highlighting.Xshd;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using Lanlavik.ServiceModel;
    using Lanlavik.Threading;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;

    public class ElementBrameRioDataProvider : BusinessDataProviderBase
    {
        ////!!!!!!!!
        //// Attention : ne pas oublier de mettre BusinessDataProviderDescription<YourType> au scope ObjectScope.Application

        public static readonly BusinessDataProviderDescription<ElementBrameRioDataProvider> DataProviderDescription =
                new BusinessDataProviderDescription<ElementBrameRioDataProvider>(
                    ObjectScope.Application);

        /// <summary>
        /// Static and application-scoped, so every provider instance reads and fills the same cache
        /// through ListeCompletionCache.
        /// </summary>
        private static CacheDescription<EnumTypeCompletion, List<ElementBrameRio>> _listeCompletionCacheDescription = new CacheDescription<EnumTypeCompletion, List<ElementBrameRio>>(ObjectScope.Application);
        /// <summary>
        /// Shared by all instances; starts as the bare definition and is replaced after each
        /// successful load by one carrying the loaded keywords.
        /// </summary>
        private static IHighlightingDefinition _syntaxHighlighting;
        /// <summary>
        /// Non-null only while a load is running; FinChargementCompletionListe sets it back to null
        /// so a later call can start a new load.
        /// </summary>
        private AsyncWorker<BusinessResult<Dictionary<EnumTypeCompletion, List<ElementBrameRio>>>> _obtentionListeCompletion;

        /// <summary>
        /// Until a load completes, this lazily returns the definition read from the embedded xshd
        /// with no added keywords.
        /// </summary>
        public static IHighlightingDefinition SyntaxHighlighting
        {
            get
            {
                if (_syntaxHighlighting == null)
                {
                    _syntaxHighlighting = GetSyntaxHighlighting();
                }

                return _syntaxHighlighting;
            }
        }

        private static IHighlightingDefinition GetSyntaxHighlighting()
        {
            return HighlightingLoader.Load(GetXshdSyntaxHighlighting(), HighlightingManager.Instance);
        }

        /// <summary>
        /// Parses the embedded resource from the assembly that holds ParseurRules, giving a fresh
        /// definition object on each call. AppliquerRegleDeColoration can therefore add keyword
        /// rules without touching earlier results. The reader's XmlResolver is null, so external
        /// references are not resolved.
        /// </summary>
        private static XshdSyntaxDefinition GetXshdSyntaxHighlighting()
        {
            var nomRessource = "Lanlavik.Compta.ComptaGenerale.ApplicationParametree.Commun.Parseur.BrameRioFormule.xshd";
            var assembly = Assembly.GetAssembly(typeof(ParseurRules));
            using (var stream = assembly.GetManifestResourceStream(nomRessource))
            {
                var contenu = new StreamReader(stream).ReadToEnd();

                using (XmlReader reader = new XmlTextReader(contenu, XmlNodeType.Document, null) { XmlResolver = null })
                {
                    return HighlightingLoader.LoadXshd(reader);
                }
            }
        }

        /// <summary>
        /// Groups elements by completion type, skipping DonneeElementClasseMetier, and adds each
        /// group as keywords to the first rule set. The color is named after the enum value. With a
        /// null list, or no rule set, the bare definition is returned.
        /// </summary>
        private static IHighlightingDefinition AppliquerRegleDeColoration(IEnumerable<ElementBrameRio> listeElementBrameRio)
        {
            var syntaxHighlightingDefinition = GetXshdSyntaxHighlighting();

            if (listeElementBrameRio != null)
            {
                var ruleset = syntaxHighlightingDefinition.Elements.OfType<XshdRuleSet>().FirstOrDefault();
                if (ruleset != null)
                {
                    // Keyword text is "Suffixe-Code" when a suffix exists, else Code alone:
                    // Suffixe "STD" and Code "X" give "STD-X".
                    Func<ElementBrameRio, string> fonctionCalculChaine = c => !string.IsNullOrWhiteSpace(c.Suffixe) ? string.Format(CultureInfo.InvariantCulture, "{0}-{1}", c.Suffixe, c.Code) : c.Code;

                    foreach (var grp in listeElementBrameRio.GroupBy(l => l.TypeCompletion).Where(c => c.Key != EnumTypeCompletion.DonneeElementClasseMetier)) //Recherche : criteres simples et doubles
                    {
                        var nomCouleur = grp.Key.ToString();

                        if (grp.Key == EnumTypeCompletion.ClasseMetier)
                        {
                            var listeClasseMetier = grp.Select(i => i).OfType<ElementClasseMetierBrameRio>(); //Recherche : 3 criteres
                            // Business classes split into three colors: plain (neither singleton
                            // nor mapped), "Mappee" for mapped ones, and "Singleton". A class that
                            // is both mapped and singleton matches the last two filters and is
                            // added to both.
                            AjouterColoration(syntaxHighlightingDefinition, nomCouleur, ruleset, listeClasseMetier.Where(element => !element.EstSingleton && !element.TypeClasseMappage.HasValue).Select(fonctionCalculChaine));
                            AjouterColoration(syntaxHighlightingDefinition, nomCouleur + "Mappee", ruleset, listeClasseMetier.Where(element => element.TypeClasseMappage.HasValue).Select(fonctionCalculChaine));
                            AjouterColoration(syntaxHighlightingDefinition, nomCouleur + "Singleton", ruleset, listeClasseMetier.Where(element => element.EstSingleton).Select(fonctionCalculChaine));
                        }
                        else
                        {
                            IEnumerable<string> listeString;
                            if (grp.Key == EnumTypeCompletion.MessageDictionnaire) //Recherche : 2 criteres
                            {
                                listeString = grp.Select(fonctionCalculChaine);
                            }
                            else
                            {
                                // Types other than dictionary messages are matched by bare code,
                                // without suffix.
                                listeString = grp.Select(c => c.Code);
                            }

                            AjouterColoration(syntaxHighlightingDefinition, nomCouleur, ruleset, listeString);
                        }
                    }
                }
            }

            return HighlightingLoader.Load(syntaxHighlightingDefinition, HighlightingManager.Instance);
        }

        /// <summary>
        /// Adds the words only when the list is non-empty and the xshd already declares a color
        /// with that name, compared ignoring case. Otherwise the group gets no coloring and no
        /// error is raised. The color reference carries no definition name, only the color name.
        /// </summary>
        private static void AjouterColoration(XshdSyntaxDefinition syntaxHighlightingDefinition, string nomCouleur, XshdRuleSet ruleset, IEnumerable<string> listeValeur)
        {
            //Les nomCouleur doivent etre definis dans le xshd
            if (!listeValeur.IsNullOrEmpty() && syntaxHighlightingDefinition.Elements.OfType<XshdColor>().Any(x => string.Compare(nomCouleur, x.Name, StringComparison.OrdinalIgnoreCase) == 0))
            {
                var baliseXshd = new XshdKeywords();
                baliseXshd.ColorReference = new XshdReference<XshdColor>(null, nomCouleur);
                baliseXshd.Words.AddRange(listeValeur);

                ruleset.Elements.Add(baliseXshd);
            }
        }

        /// <summary>
        /// Raises the application-scoped loaded notification so listeners can refresh their
        /// completion data and highlighting.
        /// </summary>
        private void OnElementBrameRioLoaded()
        {
            this.InstanceFor(ElementBrameRioLoadedNotifierDescriptions.ElementBrameRioLoadedNotifierDescription).Notify(new ElementBrameRioLoadedEventArgs());
        }

        private void OnElementBrameRioCleared()
        {
            this.InstanceFor(ElementBrameRioLoadedNotifierDescriptions.ElementBrameRioClearedNotifierDescription).Notify(new WeakEventArgs());
        }

        /// <summary>
        /// Resolved on every access through the application-scoped description, so all instances
        /// see the same cache.
        /// </summary>
        private Cache<EnumTypeCompletion, List<ElementBrameRio>> ListeCompletionCache
        {
            get
            {
                return this.InstanceFor(_listeCompletionCacheDescription);
            }
        }

        /// <summary>
        /// Does nothing if a load is already running or every type is cached. Otherwise it requests
        /// only the missing types, passed as one combined value, and routes completion to the
        /// Finished handler.
        /// </summary>
        public void DemarrerPrechargementComplet(IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, bool estPourAdministration, bool utiliserVersionTest)
        {
            if (_obtentionListeCompletion == null)
            {
                var typeNonCharge = this.ObtenirTypeNonCharge();

                if (typeNonCharge != EnumTypeCompletion.None)
                {
                    _obtentionListeCompletion = new AsyncWorker<BusinessResult<Dictionary<EnumTypeCompletion, List<ElementBrameRio>>>>(() => ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirListeCompletionFormule(typeNonCharge, listePerimetreId, perimetreVersionId, estPourAdministration, utiliserVersionTest));
                    _obtentionListeCompletion.Finished += this._obtentionListeCompletion_Finished;
                    _obtentionListeCompletion.Start(null);
                }
            }
        }

        /// <summary>
        /// Starts from the value ComposerEnum returns and subtracts each cached type key. None
        /// means nothing remains to load.
        /// </summary>
        private EnumTypeCompletion ObtenirTypeNonCharge()
        {
            EnumTypeCompletion typeNonCharge = EnumerationHelperBrameRio.ComposerEnum<EnumTypeCompletion>();
            foreach (EnumTypeCompletion typeLu in this.ListeCompletionCache.TechnicalKeys)
            {
                typeNonCharge -= typeLu;
            }

            return typeNonCharge;
        }

        /// <summary>
        /// Returns a new list holding all cached elements of every type. When attendreFinTache is
        /// false during a load, the list may be partial or empty.
        /// </summary>
        public List<ElementBrameRio> ObtenirListeCompletion(IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, bool estPourAdministration, bool utiliserVersionTest, bool attendreFinTache)
        {
            List<ElementBrameRio> listeCompletion = new List<ElementBrameRio>();
            this.CheckCacheListeCompletion(listePerimetreId, perimetreVersionId, estPourAdministration, utiliserVersionTest, attendreFinTache);

            if (this.ListeCompletionCache.Values.Any())
            {
                listeCompletion.AddRange(this.ListeCompletionCache.Values.SelectMany(t => t));
            }

            return listeCompletion;
        }

        /// <summary>
        /// Starts a load when types are missing and none is running. With waitEndTask it blocks
        /// until the worker ends and merges the results at once instead of waiting for the Finished
        /// event.
        /// </summary>
        private void CheckCacheListeCompletion(IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, bool estPourAdministration, bool utiliserVersionTest, bool waitEndTask)
        {
            if (this.ObtenirTypeNonCharge() != EnumTypeCompletion.None)
            {
                if (_obtentionListeCompletion == null)
                {
                    this.DemarrerPrechargementComplet(listePerimetreId, perimetreVersionId, estPourAdministration, utiliserVersionTest);
                }

                if (waitEndTask)
                {
                    if (_obtentionListeCompletion != null)
                    {
                        _obtentionListeCompletion.Wait();
                        // FinChargementCompletionListe clears the worker, so a second call that
                        // reaches it returns at its null check and the results are merged once.
                        this.FinChargementCompletionListe();
                    }
                }
            }
        }

        private void _obtentionListeCompletion_Finished(object sender, EventArgs e)
        {
            FinChargementCompletionListe();
        }

        /// <summary>
        /// An error shows a critical dialog, a failed result shows its violations, and a successful
        /// non-null value is merged. Only the last case rebuilds the highlighting and raises the
        /// loaded notification. In every case the handler is detached and the worker cleared.
        /// </summary>
        private void FinChargementCompletionListe()
        {
            if (_obtentionListeCompletion == null)
            {
                return;
            }

            if (_obtentionListeCompletion.Error != null)
            {
                DialogBox.ShowCriticalError(_obtentionListeCompletion.Error.Message);
            }
            else if (!_obtentionListeCompletion.Result.IsSuccess)
            {
                Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(_obtentionListeCompletion.Result, false);
            }
            else if (_obtentionListeCompletion.Result.Value != null)
            {
                foreach (KeyValuePair<EnumTypeCompletion, List<ElementBrameRio>> kvp in _obtentionListeCompletion.Result.Value)
                {
                    // Types already in the cache keep their cached list; the newly received list
                    // for that type is ignored.
                    if (!this.ListeCompletionCache.ContainsByTechnicalKey(kvp.Key))
                    {
                        //Ajout de données "manuelles"
                        if (kvp.Key == EnumTypeCompletion.Fonction && ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.Aucun)
                        {
                            AjouterFonctionsSpeciales(kvp.Value);
                        }

                        this.ListeCompletionCache.Add(kvp.Key, kvp.Value);
                    }
                }

                // Runs after the merge so that business classes received in this load get their
                // virtual data.
                this.AjouterDonneesVirtuelles();

                _syntaxHighlighting = AppliquerRegleDeColoration(this.ListeCompletionCache.Values.SelectMany(t => t));
                this.OnElementBrameRioLoaded();
            }

            _obtentionListeCompletion.Finished -= this._obtentionListeCompletion_Finished;
            _obtentionListeCompletion = null;
        }

        /// <summary>
        /// For each business class whose date application type is not Periodique, builds two
        /// virtual data items: name and id, parented to the class. Three such classes give six
        /// items. Items already present with the same Id and ParentId are dropped. The rest are
        /// appended to the cached list, or become a new cache entry when none exists.
        /// </summary>
        private void AjouterDonneesVirtuelles()
        {
            List<ElementBrameRio> listeFils = null;
            if (this.ListeCompletionCache.TryGetByTechnicalKey(EnumTypeCompletion.ClasseMetier, out listeFils))
            {
                List<ElementBrameRio> listeDonneePourClasseMetier = new List<ElementBrameRio>();
                foreach (var elementClasseMetier in listeFils.Where(elt => elt.TypeCompletion == EnumTypeCompletion.ClasseMetier).Cast<ElementClasseMetierBrameRio>().Where(c => c.TypeDateApplication != EnumTypeDateApplication.Periodique))
                {
                    listeDonneePourClasseMetier.Add(ObtenirDonneeValoriseeVirtuelle(EnumDonneesVirtuelles.NomClasseMetier, elementClasseMetier.Id));
                    listeDonneePourClasseMetier.Add(ObtenirDonneeValoriseeVirtuelle(EnumDonneesVirtuelles.IdClasseMetier, elementClasseMetier.Id));
                }

                if (!listeDonneePourClasseMetier.IsNullOrEmpty())
                {
                    List<ElementBrameRio> listeDonnee;
                    if (this.ListeCompletionCache.TryGetByTechnicalKey(EnumTypeCompletion.DonneeInstanceElementClasseMetier, out listeDonnee))
                    {
                        listeDonneePourClasseMetier.RemoveWhere(dv => listeDonnee.Any(d => GuidHelper.IsEqual(d.Id, dv.Id) && GuidHelper.IsEqual(dv.ParentId, d.ParentId)));
                        listeDonnee.AddRange(listeDonneePourClasseMetier);
                    }
                    else
                    {
                        this.ListeCompletionCache.Add(EnumTypeCompletion.DonneeInstanceElementClasseMetier, listeDonneePourClasseMetier);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the code from enum parameter 0 and the data type from parameter 1, and parses the
        /// enum's data value as the Guid. The Id is therefore the same for a given virtual data on
        /// every class, and ParentId tells them apart. The label comes from the resource
        /// "…Libelle_" plus the code.
        /// </summary>
        private static ElementDonneeDefinitionBrameRio ObtenirDonneeValoriseeVirtuelle(EnumDonneesVirtuelles donneevirtuelle, Guid? elementClasseMetierId)
        {
            var code = (string)EnumHelper.GetEnumParamValue(donneevirtuelle, 0);

            return new ElementDonneeDefinitionBrameRio()
            {
                Id = new Guid(EnumHelper.GetDataValue(donneevirtuelle)),
                TypeDonnee = (EnumTypeDonnee)EnumHelper.GetEnumParamValue(donneevirtuelle, 1),
                Code = code,
                EstCalculee = false,
                EstObsolete = false,
                Format = null,
                ParentId = elementClasseMetierId,
                Suffixe = "STD",
                TypeCompletion = EnumTypeCompletion.DonneeInstanceElementClasseMetier,
                Libelle = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.Libelle_" + code)
            };
        }

        /// <summary>
        /// Appends twelve function entries with no Id. Their Code, Expression and Commentaire come
        /// from resources keyed by the fixed code suffixes.
        /// </summary>
        private static void AjouterFonctionsSpeciales(IList<ElementBrameRio> listeFonction)
        {
            foreach (string code in new List<string>() { "LireDonneeExterneBool", "LireDonneeExterneChaine", "LireDonneeExterneDate", "LireDonneeExterneDecimal", "LireDonneeExterneEnt", "LireDonneeExterneMonnaie", "LireDonneeExtractionBool", "LireDonneeExtractionChaine", "LireDonneeExtractionDate", "LireDonneeExtractionDecimal", "LireDonneeExtractionEnt", "LireDonneeExtractionMonetaire" })
            {
                listeFonction.Add(new ElementFonctionBrameRio()
                {
                    Id = default(Guid?),
                    ParentId = default(Guid?),
                    TypeCompletion = EnumTypeCompletion.Fonction,
                    Suffixe = null,
                    Code = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.Code_" + code),
                    Expression = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.Expression_" + code),
                    Commentaire = ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.Commentaire_" + code)
                });
            }
        }

        /// <summary>
        /// Empties every cache made from the shared description, then raises the cleared
        /// notification.
        /// </summary>
        public void ClearCache()
        {
            CacheHelper.ClearAllCache(_listeCompletionCacheDescription);
            this.OnElementBrameRioCleared();
        }

        /// <summary>
        /// Removes one type and notifies only if it was cached; the next load then requests just
        /// that type.
        /// </summary>
        public void ClearCache(EnumTypeCompletion typeCompletion)
        {
            if (this.ListeCompletionCache.ContainsByTechnicalKey(typeCompletion))
            {
                this.ListeCompletionCache.RemoveByTechnicalKey(typeCompletion);
                this.OnElementBrameRioCleared();
            }
        }
    }
}
