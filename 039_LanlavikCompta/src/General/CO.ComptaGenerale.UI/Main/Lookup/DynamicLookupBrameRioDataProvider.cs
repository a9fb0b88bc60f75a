using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    public class DynamicLookupBrameRioDataProvider : DynamicLookupDataProviderBase
    {
        private static Dictionary<string, DynamicLookupData> _lookupCache = new Dictionary<string, DynamicLookupData>();

        public static readonly string ParamIntPtrModule = "IntPtrModule";
        public static readonly string ParamListId = "ListId";
        public static readonly string ParamClasseParentId = "ClasseParentId";

        /// <summary>Charge les données de la liste.</summary>
        /// <param name="listId">Identifiant de la liste.</param>
        /// <param name="param">Paramètres du fournisseur de données.</param>
        /// <returns>Le flux d'accès aux données.</returns>
        public override Stream LoadStream(string listId, DynamicEntity param)
        {
            // A missing or zero pointer gives a null element, and an empty stream is returned.
            long memoireAdressePointeurModule = param.GetValue<long>(ParamIntPtrModule);
            FenetreConteneurItemModule element = GetObject<FenetreConteneurItemModule>(memoireAdressePointeurModule);
            if (element != null)
            {
                Guid? instanceClasseMetierPeriodeId = param.GetValue<Guid?>(ParamClasseParentId);
                BusinessResult<MemoryStream> res = ChargerInformationsTypeInstance(listId, instanceClasseMetierPeriodeId, element.FournisseurValeur);
                if (!res.IsSuccess)
                {
                    // On failure the violations are shown, and an empty stream is still returned
                    // so the lookup has something to read.
                    UIBusinessResultHelper.ShowViolations(res, false);
                }
                else
                {
                    return res.Value;
                }
            }

            MemoryStream stream = new MemoryStream();

            return stream;
        }

        /// <summary>Récupère l'entité d'une liste à partir de sa clé.</summary>
        /// <param name="listId">Identifiant de la liste.</param>
        /// <param name="key">Clé.</param>
        /// <param name="param">Paramètres du fournisseur de données.</param>
        /// <returns>L'entité de la liste.</returns>
        public override DynamicEntity KeyToEntity(string listId, Guid key, DynamicEntity param)
        {
            // The base provider is asked first; the module lookup is only a fallback when it finds
            // nothing.
            DynamicEntity result = base.KeyToEntity(listId, key, param);

            if (result == null)
            {
                long memoireAdressePointeurModule = param.GetValue<long>(ParamIntPtrModule);
                FenetreConteneurItemModule element = GetObject<FenetreConteneurItemModule>(memoireAdressePointeurModule);

                if (element != null)
                {
                    result = KeyToEntity(listId, key, element.FournisseurValeur, param.GetValue<Guid?>(ParamClasseParentId), element.DefinitionEcran);
                }
            }

            return result;
        }

        /// <summary>Récupère le texte d'affichage dans le champ d'une liste en fonction de la valeur courante.</summary>
        /// <param name="listId">Identifiant de la liste.</param>
        /// <param name="view">Vue de l'entité courante.</param>
        /// <param name="param">Paramètres du fournisseur de données.</param>
        /// <returns>Le texte du champ.</returns>
        public override string ViewToText(string listId, DynamicView view, DynamicEntity param)
        {
            List<string> descriptions = new List<string>();
            if (!string.IsNullOrWhiteSpace(listId))
            {
                // Relies on ChargerInformationsTypeInstance having already cached this list; the
                // indexer throws KeyNotFoundException when the list was never loaded or the cache
                // was cleared in between.
                foreach (DonneeDefinitionPourUtilisation column in _lookupCache[listId].ListeColonneAfficheeLookupEnroulee)
                {
                    switch (column.TypeDonnee)
                    {
                        case EnumTypeDonnee.String:
                            descriptions.Add(view.Entity.GetValue<string>(column.CodeMetier));
                            break;
                        case EnumTypeDonnee.Bool:
                            if (view.Entity.GetValue<bool>(column.CodeMetier))
                                descriptions.Add('☑'.ToString(CultureInfo.CurrentCulture));
                            else
                                descriptions.Add('☐'.ToString(CultureInfo.CurrentCulture));
                            break;
                        case EnumTypeDonnee.Date:
                        case EnumTypeDonnee.DateTime:
                            descriptions.Add(view.Entity.GetValue<DateTime?>(column.CodeMetier)?.ToShortDateString());
                            break;
                        case EnumTypeDonnee.Decimal:
                        case EnumTypeDonnee.Pourcentage:
                            descriptions.Add(view.Entity.GetValue<double?>(column.CodeMetier)?.ToString(CultureInfo.CurrentCulture));
                            break;
                        case EnumTypeDonnee.Entier:
                            descriptions.Add(view.Entity.GetValue<int?>(column.CodeMetier)?.ToString(CultureInfo.CurrentCulture));
                            break;
                        // Monetary and RTF columns add nothing to the short text, so they never
                        // appear in the joined description.
                        case EnumTypeDonnee.Monetaire:
                        case EnumTypeDonnee.MonetaireAucuneConversion:
                            break;
                        case EnumTypeDonnee.TextEnrichi:
                            break;
                    }
                }
            }

            // Blank parts are dropped when at least one part has text. Example: parts "A", null
            // and "B" give "A - B". When every part is blank, they are joined as they are, so two
            // nulls give " - ".
            if (descriptions.Any(s => !string.IsNullOrWhiteSpace(s)))
            {
                return string.Join(" - ", descriptions.Where(s => !string.IsNullOrWhiteSpace(s)));
            }
            return string.Join(" - ", descriptions);
        }

        /// <summary>Récupère l'entité d'une liste à partir de sa clé.</summary>
        /// <param name="listId">Identifiant de la liste.</param>
        /// <param name="key">Clé.</param>
        /// <param name="fournisseur">Fournisseur des valeurs.</param>
        /// <param name="instanceClasseMetierParentPeriodeId">InstanceClasseMetierParentPeriodeId.</param>
        /// <param name="ecran">Ecran.</param>
        /// <returns>L'entité de la liste.</returns>
        public static DynamicEntity KeyToEntity(string listId, Guid key, FournisseurValeursBase fournisseur, Guid? instanceClasseMetierParentPeriodeId, EcranTravailUtilisation ecran)
        {
            DynamicEntity result = null;
            BusinessResult<List<DynamicEntity>> res = new BusinessResult<List<DynamicEntity>>() { Value = new List<DynamicEntity>() };
            // Same cache rule as ViewToText: the list must already be cached, or the indexer
            // throws.
            if (_lookupCache[listId].TypeLookup == EnumTypeElement.TypeInstance)
            {
                BusinessResult<InstanceClasseMetier> instanceClasseMetierResult = fournisseur.ObtenirInstanceClasseMetier(key);
                res.Merge(instanceClasseMetierResult);
                if (res.IsSuccess && instanceClasseMetierResult.Value != null)
                {
                    res.MergeAndAddRange(FenetreConteneurModuleMoteur.ObtenirListDynamicEntity(new List<InstanceClasseMetier> { instanceClasseMetierResult.Value }, fournisseur, ecran));
                }

                if (res.IsSuccess)
                {
                    // Marks each entity as detached from its relations before it is handed back to
                    // the caller.
                    res.Value.ForEach(de => DynamicViewHelper.DefinirDetachementRelation(de, true));
                }
            }
            else
            {
                BusinessResult<DateTime?> dateAPrendreEnCompteResult = ObtenirDateAPrendreEnCompte(instanceClasseMetierParentPeriodeId, fournisseur);
                res.Merge(dateAPrendreEnCompteResult);
                if (res.IsSuccess)
                {
                    // A nuple is looked up at a reference date; with no date, the result stays an
                    // empty list and null is returned.
                    if (dateAPrendreEnCompteResult.Value.HasValue)
                    {
                        BusinessResult<InstanceNuple> instanceNupleResult = fournisseur.FournisseurParametrage.ObtenirInstanceNuple(key, _lookupCache[listId].ClasseMetierOuNupleId, dateAPrendreEnCompteResult.Value.Value, fournisseur.Contexte);
                        res.Merge(instanceNupleResult);
                        if (res.IsSuccess && instanceNupleResult.Value != null)
                        {
                            // The InstanceNuple is cast to InstanceClasseMetier so the list helper
                            // can take it; the cast throws if the type does not derive from it.
                            res.MergeAndAddRange(FenetreConteneurModuleMoteur.ObtenirListDynamicEntityNuple(new List<InstanceClasseMetier> { (InstanceClasseMetier)instanceNupleResult.Value }, _lookupCache[listId].ClasseMetierOuNupleId, fournisseur.FournisseurParametrage, fournisseur.Contexte));
                        }
                    }
                }
            }

            if (res.IsSuccess && !EnumerableHelper.IsNullOrEmpty(res.Value))
            {
                // Returns null whenever any step failed or nothing was found; errors are not shown
                // here.
                result = res.Value.FirstOrDefault();
            }

            return result;
        }

        /// <summary>Méthode permettant de récupérer la date à prendre en compte.</summary>
        /// <param name="instanceClasseMetierPeriodeId">Id de l'instance classe métier période.</param>
        /// <param name="fournisseurValeur">Fournisseur de valeurs.</param>
        /// <returns>Résultat métier contenant la date.</returns>
        private static BusinessResult<DateTime?> ObtenirDateAPrendreEnCompte(Guid? instanceClasseMetierPeriodeId, FournisseurValeursBase fournisseurValeur)
        {
            BusinessResult<DateTime?> result = new BusinessResult<DateTime?>();
            // The date of the parent period instance is preferred when an id is given and that
            // instance exists.
            if (!GuidHelper.IsNullOrEmpty(instanceClasseMetierPeriodeId))
            {
                BusinessResult<InstanceClasseMetier> instanceClasseMetierResult = fournisseurValeur.ObtenirInstanceClasseMetier(instanceClasseMetierPeriodeId.Value);
                result.Merge(instanceClasseMetierResult);
                if (result.IsSuccess && instanceClasseMetierResult.Value != null)
                {
                    BusinessResult<DateTime> dateAPrendreEnCompteResult = InstanceClasseMetierRules.ObtenirDateAPrendreEnCompte(instanceClasseMetierResult.Value, fournisseurValeur.FournisseurParametrage, fournisseurValeur.Contexte);
                    result.Merge(dateAPrendreEnCompteResult);

                    if (result.IsSuccess)
                    {
                        result.Value = dateAPrendreEnCompteResult.Value;
                    }
                }
            }

            // Falls back to the process date from the period provider when there is no parent id
            // or no date was found for it. This also runs after a failed first step, and Merge
            // keeps the earlier failure.
            if (!result.Value.HasValue)
            {
                BusinessResult<DateTime> dateAPrendreEnCompteResult = InstanceClasseMetierRules.ObtenirDateAPrendreEnComptePourProcessus(fournisseurValeur.FournisseurPeriode, fournisseurValeur.Contexte);
                result.Merge(dateAPrendreEnCompteResult);
                if (result.IsSuccess)
                {
                    result.Value = dateAPrendreEnCompteResult.Value;
                }
            }

            return result;
        }

        /// <summary>Crée le flux des paramètres (pour la sauvegarde de la liste utilisée pour le fournisseur de données des listes).</summary>
        /// <param name="listId">Identifiant de la liste.</param>
        /// <returns>Le flux des paramètres.</returns>
        public override Stream CreateParamsStream(string listId)
        {
            // Builds a single-row parameter container: the list id, plus two nullable value
            // columns left null for the caller to fill in later.
            ColumnDescriptionCollection descriptions = new ColumnDescriptionCollection("Param_" + listId);
            descriptions.Add(new ColumnDescription(ParamListId, ColumnType.String));
            // The module pointer is stored as Int64, not IntPtr, because the data container's
            // saving cannot write IntPtr; LoadStream reads it back with GetValue<long> and
            // GetObject turns it into an object again.
            descriptions.Add(new ValueColumnDescription(ParamIntPtrModule, ColumnType.LongInt, true)); //We don't use ColumnType.IntPtr because not supported by the function SaveStream(Compil) in C#
            descriptions.Add(new ValueColumnDescription(ParamClasseParentId, ColumnType.Guid, true));
            MemoryStream paramStream = new MemoryStream();
            DataContainer transport = new DataContainer(paramStream, descriptions);
            transport.Append();
            transport[ParamListId] = listId;
            // Même si Memory ne supporte pas les IntPtr, il faut faire les conversions néanmoins
            transport[ParamIntPtrModule] = null;
            transport[ParamClasseParentId] = null;
            transport.Post();

            // Rewinds the stream so readers start at the first byte instead of at the end of what
            // was just written.
            if (paramStream.CanSeek)
            {
                paramStream.Seek(0, SeekOrigin.Begin);
            }

            return paramStream;
        }

        /// <summary>
        /// Allows to load the information when it's an instance (o from Explorateur tree or from the relation parent of instance)
        /// </summary>
        /// <param name="listId">Identifier of the list id</param>
        /// <param name="instanceClasseMetierPeriodeInstanceId">The identifier of the parent instance classe metier to use for compiled formula</param>
        /// <param name="fournisseur">The valeurs for the grid</param>
        /// <returns>Stream of the datacontainer. </returns>
        protected static BusinessResult<MemoryStream> ChargerInformationsTypeInstance(string listId, Guid? instanceClasseMetierPeriodeInstanceId, FournisseurValeursBase fournisseur)
        {
            BusinessResult<MemoryStream> result = new BusinessResult<MemoryStream>();

            //Vérifier si sa fait partie de mes lookups
            BusinessResult<NupleAffichagePourUtilisation> nupleAffichageResult = FournisseurParametrageClient.Instance.ObtenirNupleAffichagePourUtilisation(listId, fournisseur.Contexte);
            result.Merge(nupleAffichageResult);
            // Each step stops at the first failure so later steps never use a null Value.
            if (!result.IsSuccess)
            {
                return result;
            }

            // Charger les informations dans le cache
            BusinessResult<DynamicLookupData> lookupDataResult = ObtenirLookupData(listId, nupleAffichageResult.Value, fournisseur.Contexte);
            result.Merge(lookupDataResult);
            if (!result.IsSuccess)
            {
                return result;
            }

            // Obtenir les valeurs sous forme de colletion
            BusinessResult<List<InstanceClasseMetier>> instanceClasseMetierResult = fournisseur.ObtenirListeInstancesClasseMetierParFormuleCompilee(lookupDataResult.Value.FormuleAffichage, instanceClasseMetierPeriodeInstanceId);
            result.Merge(instanceClasseMetierResult);
            if (!result.IsSuccess)
            {
                return result;
            }

            // An empty or null instance list gives a placeholder grid instead of an empty one.
            if (!EnumerableHelper.IsNullOrEmpty(instanceClasseMetierResult.Value))
            {
                result.MergeAll(ConstruireGrilleAvecInstance(listId, instanceClasseMetierResult.Value, lookupDataResult.Value, nupleAffichageResult.Value, fournisseur));
            }
            else
            {
                result.Value = ContruireGrilleSansInstance(listId);
            }

            return result;
        }

        /// <summary>Retourne les données du lookup depuis le cache ou permet de créer les données nécessaires depuis l'affichage.</summary>
        /// <param name="listId">La liste du lookup.</param>
        /// <param name="nupleAffichage">Le nuple d'affichage à utiliser pour créer les données du lookup.</param>
        /// <param name="contexte">Le contexte dans lequel doit être effectué la recherche de la valeur <see cref="ContextePourFormuleOuValeur"/>.</param>
        /// <returns>Les données nécessaires pour le fonctionnement du lookup.</returns>
        private static BusinessResult<DynamicLookupData> ObtenirLookupData(string listId, NupleAffichagePourUtilisation nupleAffichage, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult<DynamicLookupData> result = new BusinessResult<DynamicLookupData>();
            // The cache is a static dictionary keyed by list id and shared by every instance; an
            // entry stays until ClearCache is called, so a changed list definition is only seen
            // after clearing. TryGetValue throws if listId is null.
            if (!_lookupCache.TryGetValue(listId, out DynamicLookupData lookupData))
            {
                if (!string.IsNullOrWhiteSpace(listId))
                {
                    Guid nupleId = Guid.Empty;
                    Noeud formuleAffichage = null;
                    if (nupleAffichage != null)
                    {
                        formuleAffichage = nupleAffichage.FormuleAffichage;
                        // A class id takes priority over the nuple id; when both are null, reading
                        // NupleId.Value throws.
                        nupleId = nupleAffichage.ClasseMetierId ?? nupleAffichage.NupleId.Value;
                    }
                    else
                    {
                        BusinessResult<Noeud> formuleAffichageResult = ServiceProviderHelper<IParseurService>.Instance.CompilerFormuleSimplifie(listId, contexte.ListePerimetreIdAutorise, contexte.PerimetreVersionId, null, false, contexte.UtiliserVersionTest);
                        result.Merge(formuleAffichageResult);
                        if (!result.IsSuccess)
                        {
                            return result;
                        }

                        formuleAffichage = formuleAffichageResult.Value;

                        BusinessResult<Guid?> nupleIdResult = ObtenirClasseOuNupleId(formuleAffichage, contexte);
                        result.Merge(nupleIdResult);
                        if (result.IsSuccess)
                        {
                            // If ObtenirClasseOuNupleId failed, nupleId stays Guid.Empty and the
                            // entry is still built, but not cached.
                            nupleId = nupleIdResult.Value.Value;
                        }
                    }

                    lookupData = new DynamicLookupData
                    {
                        FormuleAffichage = formuleAffichage,
                        TypeLookup = formuleAffichage.TypeNoeud == EnumTypeDonnee.InstanceUnique ? EnumTypeElement.TypeInstance : EnumTypeElement.TypeNuple,
                        ClasseMetierOuNupleId = nupleId
                    };
                    result.Merge(AffecterListeColonneAffichee(lookupData, nupleAffichage, contexte));
                }
                else
                {
                    // A blank list id gets an empty nuple definition with empty column lists, so
                    // ViewToText and the grid builders find a usable entry with no columns.
                    lookupData = new DynamicLookupData
                    {
                        FormuleAffichage = null,
                        TypeLookup = EnumTypeElement.TypeNuple,
                        ClasseMetierOuNupleId = Guid.Empty,
                        ListeColonneAfficheeLookupDepliee = new List<DonneeDefinitionPourUtilisation>(),
                        ListeColonneAfficheeLookupEnroulee = new List<DonneeDefinitionPourUtilisation>()
                    };
                }

                // Added only when every step succeeded, so a failed load is tried again on later
                // calls.
                if (result.IsSuccess)
                {
                    _lookupCache.Add(listId, lookupData);
                }
            }

            result.Value = lookupData;
            return result;
        }

        /// <summary>Permet d'affecter les données d'affichage d'un lookup en prenant en compte le nuple d'affichage.</summary>
        /// <param name="lookupData">Les données du lookup.</param>
        /// <param name="nupleAffichage">Les paramètre d'affichage. Peut être null.</param>
        /// <param name="contexte">Le contexte dans lequel doit être effectué la recherche de la valeur <see cref="ContextePourFormuleOuValeur"/>.</param>
        private static BusinessResult AffecterListeColonneAffichee(DynamicLookupData lookupData, NupleAffichagePourUtilisation nupleAffichage, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult result = new BusinessResult();
            if (lookupData.TypeLookup == EnumTypeElement.TypeInstance)
            {
                // Obtention du tableau à afficher en fonction de la classe
                BusinessResult<DefinitionClasse> definitionClasseResult = FournisseurParametrageClient.Instance.ObtenirDefinitionClasse(lookupData.ClasseMetierOuNupleId, contexte);
                result.Merge(definitionClasseResult);

                if (result.IsSuccess)
                {
                    // Collapsed columns: every column of the class when there is no display
                    // setting, otherwise only the columns flagged EstAfficheEnroule, sorted by
                    // Ordre. Virtual columns are always left out. IndexOf keeps the configured
                    // order; for example, with the setting [C, A], columns A, B, C give C, A.
                    List<Guid> listeDonnee = nupleAffichage == null || EnumerableHelper.IsNullOrEmpty(nupleAffichage.ListeNupleAffichageDonneeDefinition)
                                                ? definitionClasseResult.Value.ListeDonnee.Select(d => d.Id).ToList()
                                                : nupleAffichage.ListeNupleAffichageDonneeDefinition.OrderBy(n => n.Ordre).Where(a => a.EstAfficheEnroule).Select(c => c.DonneeDefinitionId).ToList();
                    lookupData.ListeColonneAfficheeLookupEnroulee = definitionClasseResult.Value.ListeDonnee.Where(d => !d.EstVirtuelle && listeDonnee.Contains(d.Id)).OrderBy(d => listeDonnee.IndexOf(d.Id)).ToList();

                    // Expanded columns use the same rule without the EstAfficheEnroule filter, so
                    // they include every configured column.
                    listeDonnee = nupleAffichage == null || EnumerableHelper.IsNullOrEmpty(nupleAffichage.ListeNupleAffichageDonneeDefinition)
                                                ? definitionClasseResult.Value.ListeDonnee.Select(d => d.Id).ToList()
                                                : nupleAffichage.ListeNupleAffichageDonneeDefinition.OrderBy(n => n.Ordre).Select(c => c.DonneeDefinitionId).ToList();
                    lookupData.ListeColonneAfficheeLookupDepliee = definitionClasseResult.Value.ListeDonnee.Where(d => !d.EstVirtuelle && listeDonnee.Contains(d.Id)).OrderBy(d => listeDonnee.IndexOf(d.Id)).ToList();
                }
            }
            else
            {
                // Obtention du tableau à afficher en fonction du nuple
                BusinessResult<List<NupleColonnePourUtilisation>> definitionNupleResult = FournisseurParametrageClient.Instance.ObtenirListeNupleColonnePourUtilisation(lookupData.ClasseMetierOuNupleId, DateTime.MaxValue, contexte);
                result.Merge(definitionNupleResult);

                if (result.IsSuccess)
                {
                    List<Guid> listeDonnee = nupleAffichage == null || EnumerableHelper.IsNullOrEmpty(nupleAffichage.ListeNupleAffichageDonneeDefinition)
                                                ? definitionNupleResult.Value.Select(d => d.Id).ToList()
                                                : nupleAffichage.ListeNupleAffichageDonneeDefinition.OrderBy(n => n.Ordre).Where(a => a.EstAfficheEnroule).Select(c => c.DonneeDefinitionId).ToList();
                    // Unlike the class branch, nuple columns have no virtual-column filter.
                    lookupData.ListeColonneAfficheeLookupEnroulee = new List<DonneeDefinitionPourUtilisation>(definitionNupleResult.Value.Where(d => listeDonnee.Contains(d.Id)).OrderBy(d => listeDonnee.IndexOf(d.Id)));

                    listeDonnee = nupleAffichage == null || EnumerableHelper.IsNullOrEmpty(nupleAffichage.ListeNupleAffichageDonneeDefinition)
                                                ? definitionNupleResult.Value.Select(d => d.Id).ToList()
                                                : nupleAffichage.ListeNupleAffichageDonneeDefinition.OrderBy(n => n.Ordre).Select(c => c.DonneeDefinitionId).ToList();
                    lookupData.ListeColonneAfficheeLookupDepliee = new List<DonneeDefinitionPourUtilisation>(definitionNupleResult.Value.Where(d => listeDonnee.Contains(d.Id)).OrderBy(d => listeDonnee.IndexOf(d.Id)));
                }
            }

            return result;
        }

        /// <summary>Permet de construire une grille avec instance.</summary>
        /// <param name="listId">Identifiant du lookup.</param>
        /// <param name="listeInstance">La liste des instances à afficher.</param>
        /// <param name="lookupData">Les données du lookup.</param>
        /// <param name="nupleAffichage">Les paramètres d'affichage. Peut être null.</param>
        /// <param name="fournisseur">Un fournisseur de valeurs.</param>
        /// <returns>Le flux vers la grille la grille à afficher et le résultat métier.</returns>
        private static BusinessResult<MemoryStream> ConstruireGrilleAvecInstance(string listId, List<InstanceClasseMetier> listeInstance, DynamicLookupData lookupData, NupleAffichagePourUtilisation nupleAffichage, FournisseurValeursBase fournisseur)
        {
            // Sorting is applied only when a display setting exists; the instance list is
            // otherwise kept in the order it arrived.
            if (nupleAffichage != null)
            {
                listeInstance = ObtenirListeOrdonnee(listeInstance, nupleAffichage.ListeNupleAffichageTri);
            }

            return ObtenirStreamPourListeInstances(listId, listeInstance, lookupData, fournisseur);
        }

        /// <summary>Construit un flux à partir d'une liste d'instance.</summary>
        /// <param name="listId">Identifiant du lookup.</param>
        /// <param name="listeInstance">La liste des instances à afficher.</param>
        /// <param name="lookupData">Les données du lookup.</param>
        /// <param name="fournisseur">Un fournisseur de valeurs.</param>
        private static BusinessResult<MemoryStream> ObtenirStreamPourListeInstances(string listId, List<InstanceClasseMetier> listeInstance, DynamicLookupData lookupData, FournisseurValeursBase fournisseur)
        {
            BusinessResult<MemoryStream> result = new BusinessResult<MemoryStream>()
            {
                Value = new MemoryStream()
            };

            ColumnDescriptionCollection descriptions = new ColumnDescriptionCollection(!string.IsNullOrWhiteSpace(listId) ? listId : "ListIdNonRenseigne");
            // The first column always holds the key that is sent back when a row is selected;
            // KeyToEntity receives this Guid.
            descriptions.Add(new ColumnDescription(ColumnDescriptionInstanceClasseMetier.SelectedLookupKey, ColumnType.Guid));
            foreach (DonneeDefinitionPourUtilisation ligne in lookupData.ListeColonneAfficheeLookupDepliee)
            {
                ColumnType type = ConvertEnumTypeDonneeToColumnType(ligne.TypeDonnee);
                // Every column that is not String is created with the flag set to true.
                bool isMemoType = type != ColumnType.String;
                descriptions.Add(new ValueColumnDescription(ligne.CodeMetier, type, isMemoType));
            }

            // Crée un conteneur de données avec la collection de colonnes et le stream en MEMOIRE.
            DataContainer container = new DataContainer(result.Value, descriptions);
            foreach (InstanceClasseMetier instance in listeInstance)
            {
                container.Append();
                container[ColumnDescriptionInstanceClasseMetier.SelectedLookupKey] = instance.InstanceClasseMetierPeriodeInstanceId;
                foreach (DonneeDefinitionPourUtilisation column in lookupData.ListeColonneAfficheeLookupDepliee)
                {
                    // Chargement de la valeur pour la donnée
                    BusinessResult<object> valeurResult = fournisseur.ObtenirValeursurInstance(instance, column.Id);
                    result.Merge(valeurResult);
                    if (!result.IsSuccess)
                    {
                        // Stops at the first value that fails to load; the row is still posted
                        // with the columns filled so far, then the outer loop stops too.
                        break;
                    }

                    if (column.TypeDonnee == EnumTypeDonnee.Date || column.TypeDonnee == EnumTypeDonnee.DateTime)
                    {
                        // Dates are stored as short-date text, matching the String column type
                        // chosen for them in ConvertEnumTypeDonneeToColumnType.
                        container[column.CodeMetier] = ((DateTime?)valeurResult.Value)?.ToShortDateString();
                    }
                    else if (column.TypeDonnee == EnumTypeDonnee.TextEnrichi)
                    {
                        container[column.CodeMetier] = RTFHelper.RTFToText(valeurResult.Value?.ToString());
                    }
                    else
                    {
                        container[column.CodeMetier] = valeurResult.Value;
                    }
                }

                container.Post();
                if (!result.IsSuccess)
                {
                    break;
                }
            }

            if (result.Value.CanSeek)
            {
                // Remet le curseur au début du stream.
                result.Value.Seek(0, SeekOrigin.Begin);
            }

            return result;
        }

        /// <summary>Permet de vider le cache des lookups.</summary>
        public static void ClearCache()
        {
            _lookupCache.Clear();
        }

        /// <summary>
        /// Permet d'obtenir la classe ou le nuple à partir du noeud entier.
        /// </summary>
        /// <param name="formuleAffichage">La formule d'affichage.</param>
        /// <param name="contexte">
        /// Le contexte dans lequel doit être effectué la recherche de la valeur.
        /// Peut être null pour utiliser simplement la première valeur trouvée.
        /// </param>
        /// <returns>
        /// Le Guid de la classe ou du nuple. Retourne Guid.Empty si la formule passée est composée d'une
        /// fonction incomplète.
        /// </returns>
        private static BusinessResult<Guid?> ObtenirClasseOuNupleId(Noeud formuleAffichage, ContextePourFormuleOuValeur contexte)
        {
            return formuleAffichage.ObtenirClasseOuNupleId(
                (classeId, relationClasseId, estRelationInverse) => // getClasseDestination
                {
                    BusinessResult<Guid?> result = new BusinessResult<Guid?>();

                    BusinessResult<DefinitionClasse> definitionClasseResult = FournisseurParametrageClient.Instance.ObtenirDefinitionClasse(classeId, contexte);
                    result.Merge(definitionClasseResult);
                    if (result.IsSuccess && definitionClasseResult.Value != null)
                    {
                        RelationClasseMetierPourUtilisation relationClasse = definitionClasseResult.Value.ListeRelationClasseMetier.FirstOrDefault(r => r.Id.IsEqual(relationClasseId));
                        if (relationClasse != null)
                        {
                            result.Value = estRelationInverse
                                ? relationClasse.ClasseMetierParentId
                                : relationClasse.ClasseMetierEnfantId;
                        }
                    }

                    return result;
                },
                (classeId, relationClasseFiltreeId) => // getClasseDestinationFiltree
                {
                    BusinessResult<Guid?> result = new BusinessResult<Guid?>();

                    BusinessResult<DefinitionClasse> definitionClasseResult = FournisseurParametrageClient.Instance.ObtenirDefinitionClasse(classeId, contexte);
                    result.Merge(definitionClasseResult);
                    if (result.IsSuccess && definitionClasseResult.Value != null)
                    {
                        RelationClasseMetierPourUtilisation relationClasse = definitionClasseResult.Value.ListeRelationClasseMetierFiltree.FirstOrDefault(r => r.Id.IsEqual(relationClasseFiltreeId));
                        if (relationClasse != null)
                        {
                            result.Value = relationClasse.ClasseMetierEnfantId;
                        }
                    }

                    return result;
                },
                (classeId, relationupleId) => // getClasseDestinationPourNuple
                {
                    BusinessResult<Guid?> result = new BusinessResult<Guid?>();

                    BusinessResult<DefinitionClasse> definitionClasseResult = FournisseurParametrageClient.Instance.ObtenirDefinitionClasse(classeId, contexte);
                    result.Merge(definitionClasseResult);
                    if (result.IsSuccess && definitionClasseResult.Value != null)
                    {
                        RelationNuplePourUtilisation relationNuple = definitionClasseResult.Value.ListeRelationNuple.FirstOrDefault(r => r.Id.IsEqual(relationupleId));
                        if (relationNuple != null)
                        {
                            result.Value = relationNuple.NupleEnfantId;
                        }
                    }

                    return result;
                });
        }

        /// <summary>Construit la grille lorsque aucune instance n'est disponible.</summary>
        /// <param name="listId">Identifiant du lookup.</param>
        /// <returns>Le résultat métier avec un stream pour la grille.</returns>
        private static MemoryStream ContruireGrilleSansInstance(string listId)
        {
            ColumnDescriptionCollection descriptions = new ColumnDescriptionCollection(!string.IsNullOrWhiteSpace(listId) ? listId : "ListIdNonRenseigne");
            descriptions.Add(new ColumnDescription(ColumnDescriptionInstanceClasseMetier.SelectedLookupKey, ColumnType.Guid));
            descriptions.Add(new PropertyWithAttributesDescription("AucuneInstanceDisponible", ColumnType.String, new ColumnHeaderResourceAttribute("Aucune instance disponible")));

            // Crée un conteneur de données avec la collection de colonnes et le stream en MEMOIRE.
            MemoryStream stream = new MemoryStream();
            // The container is created only to write the column layout to the stream; no row is
            // added.
            new DataContainer(stream, descriptions);

            if (stream.CanSeek)
            {
                // Remet le curseur au début du stream.
                stream.Seek(0, SeekOrigin.Begin);
            }

            return stream;
        }

        /// <summary>Obtient la liste d'instance ordonnée en prenant en compte les ordres demandés.</summary>
        /// <param name="listeOrigine">La liste d'instance originelle.</param>
        /// <param name="listeNupleAffichageTri">Une liste ordonnée des tris à considérer.</param>
        /// <returns>La liste d'instance ordonnée en prenant en compte les ordres demandés.</returns>
        private static List<InstanceClasseMetier> ObtenirListeOrdonnee(List<InstanceClasseMetier> listeOrigine, List<NupleAffichageTriPourUtilisation> listeNupleAffichageTri)
        {
            // With no sort setting, the original list is returned as the same reference.
            if (EnumerableHelper.IsNullOrEmpty(listeNupleAffichageTri))
            {
                return listeOrigine;
            }

            IOrderedEnumerable<InstanceClasseMetier> orderedEnumerable = null;
            bool primaryKeyUtilisee = true;
            foreach (NupleAffichageTriPourUtilisation natu in listeNupleAffichageTri.OrderBy(n => n.Ordre))
            {
                // The first sort, by Ordre, sets the main key with OrderBy; each later sort
                // refines it with ThenBy.
                if (primaryKeyUtilisee)
                {
                    if (natu.Sens == EnumSensTri.Ascendant)
                    {
                        // First throws if an instance has no value for the sort column.
                        orderedEnumerable = listeOrigine.OrderBy(x => DonneeValoriseeRules.ObtenirValeur(x.DonneesValorisees.First(d => d.DonneeDefinitionId.IsEqual(natu.DonneeDefinitionId))));
                    }
                    else
                    {
                        orderedEnumerable = listeOrigine.OrderByDescending(x => DonneeValoriseeRules.ObtenirValeur(x.DonneesValorisees.First(d => d.DonneeDefinitionId.IsEqual(natu.DonneeDefinitionId))));
                    }

                    primaryKeyUtilisee = false;
                }
                else
                {
                    if (natu.Sens == EnumSensTri.Ascendant)
                    {
                        orderedEnumerable = orderedEnumerable.ThenBy(x => DonneeValoriseeRules.ObtenirValeur(x.DonneesValorisees.First(d => d.DonneeDefinitionId.IsEqual(natu.DonneeDefinitionId))));
                    }
                    else
                    {
                        orderedEnumerable = orderedEnumerable.ThenByDescending(x => DonneeValoriseeRules.ObtenirValeur(x.DonneesValorisees.First(d => d.DonneeDefinitionId.IsEqual(natu.DonneeDefinitionId))));
                    }
                }
            }

            return orderedEnumerable.ToList();
        }

        /// <summary>Converti un type de donnée de SICS en SIFI.</summary>
        /// <param name="typeDonnee">Type de donné SICS.</param>
        /// <returns>Type de donné SIFI.</returns>
        private static ColumnType ConvertEnumTypeDonneeToColumnType(EnumTypeDonnee typeDonnee)
        {
            switch (typeDonnee)
            {
                // Date and RTF columns are sent as strings because their values are turned into
                // text before they are written to the grid.
                case EnumTypeDonnee.String:
                case EnumTypeDonnee.TextEnrichi:
                case EnumTypeDonnee.Date:
                case EnumTypeDonnee.DateTime:
                    return ColumnType.String;
                case EnumTypeDonnee.Bool:
                    return ColumnType.Boolean;
                case EnumTypeDonnee.Pourcentage:
                case EnumTypeDonnee.Decimal:
                    return ColumnType.Decimal;
                case EnumTypeDonnee.Entier:
                    return ColumnType.Integer;
                // Monetary and any other types fall back to Object.
                default:
                    return ColumnType.Object;
            }
        }

        /// <summary>Permet de récupérer un objet à partir de l'adresse mémoire de son <see cref="System.Runtime.InteropServices.GCHandle"/>.</summary>
        /// <typeparam name="T">Type de l'objet attendu.</typeparam>
        /// <param name="adresseMemoire">Adresse mémoire de l'objet .</param>
        /// <returns>Une référence sur l'objet.</returns>
        public static T GetObject<T>(long adresseMemoire) where T : class
        {
            // Turns a value produced by GetPointer back into its object; zero means "no object"
            // and yields null. A non-zero value that is not a live GCHandle address fails inside
            // GCHandle.FromIntPtr, and a target of another type yields null through the "as" cast.
            return adresseMemoire != 0 ? (System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(adresseMemoire)).Target as T) : default(T);
        }

        /// <summary>
        /// Cette méthode permet de récupérer le pointeur de ce formulaire
        /// </summary>
        /// <param name="objet">Objet dont il faut obtenir le pointeur</param>
        /// <returns>Pointeur de ce formulaire</returns>
        public static long GetPointer(object objet)
        {
            if (objet != null)
            {
                // Allocates a Normal GCHandle, which keeps the object alive until the handle is
                // freed; nothing in this class frees it. The address is returned as a long so it
                // can travel through the Int64 parameter column created in CreateParamsStream.
                return System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(objet, System.Runtime.InteropServices.GCHandleType.Normal)).ToInt64();
            }
            else
            {
                return 0;
            }
        }
    }
}
