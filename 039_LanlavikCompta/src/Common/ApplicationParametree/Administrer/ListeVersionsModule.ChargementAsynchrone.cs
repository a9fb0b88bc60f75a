/*
 * Works inside the version-administration module: it detects conflicts when version elements are
 * embedded into a delivery, loads a delivery's content lists in the background, and tags elements
 * with a modification type and a package category. The conflict check fetches the server version,
 * compares it with the local list, and reopens a modal form until every conflict has a decision.
 * The loads each build a ChargementAsynchrone whose handlers set and clear busy flags on the
 * delivery through DispatchedAction. After the right-hand content list loads, each element is
 * compared with the previous produced version. A wait dialog shared by all instances, with a call
 * counter, stays up across nested waits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Windows.Host;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Security;
using System.Text;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class ListeVersionsModule : UIListModule<UILivraisonVersion, UILivraisonVersionView>, INotificationModule
    {
        /// <summary>
        /// Fetches the server version, picks the comparison direction and hands the work to the
        /// static overload. Value is false unless that overload reports the screen as validated.
        /// When the fetch fails or returns no version, all three out lists come back empty and no
        /// dialog is shown.
        /// </summary>
        private Lanlavik.Data.BusinessResult<bool> GestionConflit(UILivraisonVersionView version, IEnumerable<VersionElementView> listeElementAEmbarquer,
                                                                bool ajoutDansComposition,
                                                                out IEnumerable<UIConflitVersionElement> listeAConserver,
                                                                out IEnumerable<UIConflitVersionElement> listeARemplacer,
                                                                out IEnumerable<UIConflitVersionElement> listeANePasDeplacer)
        {
            var result = new BusinessResult<bool>() { Value = false };
            // The matching StopWait sits in the finally block, so the wait counter is balanced
            // even if the comparison throws.
            StartWait("ApplicationParametree.Administrer.MessageVersion.AttenteVerifConflit");
            try
            {
                var aSerever = new List<UIConflitVersionElement>();
                var aRemplacer = new List<UIConflitVersionElement>();
                var neRienFaire = new List<UIConflitVersionElement>();
                //On récupère le TREE du serveur (sans prendre en compte les modifs en cours)
                var definitionVersionServeur = InstanceFor<VersionParametrageDataProvider>(VersionParametrageDataProvider.DataProviderDescription).ObtenirVersion(ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId);
                // Merging the fetch outcome into result lets the caller see a server failure even
                // though Value stays false.
                result.Merge(definitionVersionServeur);
                if (CheckBusinessResult(result) && definitionVersionServeur.Value != null)
                {
                    //On fait la comparaison en affichant un message
                    //3 choix pour faire la comparaison
                    VersionParametrage versionSource;
                    VersionParametrage versionCible;
                    ListView<VersionElementView> listeElementCible;
                    // When embedding from the tree, the local edited definition is the source and
                    // the server version the target, compared against the versionable list; when
                    // adding to the composition, the roles swap and the composition list is the
                    // target.
                    if (!ajoutDansComposition)
                    {
                        //on embarque depuis tree => on met à jour la composition existante
                        versionSource = version.DefinitionVersion.UpdatingEntity;
                        listeElementCible = version.ListeContenuVersionVersionnable;
                        versionCible = definitionVersionServeur.Value;
                    }
                    else
                    {
                        versionSource = definitionVersionServeur.Value;
                        listeElementCible = version.ListeContenuVersion;
                        versionCible = version.DefinitionVersion.UpdatingEntity;
                    }
                    // The three lists are filled by the dialog callbacks, so after this call they
                    // hold the user's decisions.
                    result.Value = GestionConflit(listeElementAEmbarquer, versionSource, versionCible, listeElementCible, ajoutDansComposition, aSerever, aRemplacer, neRienFaire);
                }
                listeAConserver = aSerever;
                listeARemplacer = aRemplacer;
                listeANePasDeplacer = neRienFaire;
            }
            finally
            {
                StopWait();
            }
            return result;
        }

        /// <summary>
        /// Repeats the conflict dialog until every conflict sits in exactly one of the three lists.
        /// ecranValide is set to false before each dialog and set back to true only by
        /// ActionRetour. If the dialog closes without calling it, the loop stops and false is
        /// returned. Example: with 3 conflicts, a first dialog that keeps one and replaces one
        /// leaves a total of 2 &lt; 3, so the dialog reopens showing only the last conflict. With
        /// no conflicts, the method returns true without showing anything.
        /// </summary>
        private static bool GestionConflit(IEnumerable<VersionElementView> listeElementAEmbarquer, VersionParametrage versionSource,
                                           VersionParametrage versionCible, ListView<VersionElementView> listeElementCible,
                                           bool ajoutDansComposition, List<UIConflitVersionElement> listeAConserver,
                                           List<UIConflitVersionElement> listeARemplacer,
                                           List<UIConflitVersionElement> listeANePasDeplacer)
        {
            var ecranValide = true;
            var elementsEnConflit = ObtenirElementEnConflit(listeElementAEmbarquer, listeElementCible, ajoutDansComposition, versionSource, versionCible);
            if (elementsEnConflit.Count > 0)
            {
                while (listeAConserver.Count + listeARemplacer.Count + listeANePasDeplacer.Count < elementsEnConflit.Count)
                {
                    ecranValide = false;
                    //on lance le formPopup
                    var param = new ParamGestionConflit();
                    // Except drops the conflicts already placed in a list, so each new dialog only
                    // offers the ones still undecided.
                    param.ListeConflit = elementsEnConflit.Except(listeAConserver).Except(listeARemplacer).Except(listeANePasDeplacer);
                    // Any of the three arrays may be null; a null array adds nothing to its list.
                    param.ActionRetour = (aGarder, aEcraser, aNePasDeplacer) =>
                    {
                        if (aGarder != null)
                            listeAConserver.AddRange(aGarder);
                        if (aEcraser != null)
                            listeARemplacer.AddRange(aEcraser);
                        if (aNePasDeplacer != null)
                            listeANePasDeplacer.AddRange(aNePasDeplacer);
                        ecranValide = true;
                    };
                    param.AjoutDansComposition = ajoutDansComposition;
                    // On arrete le wait pour pouvoir afficher l'écran de détéction des conflits
                    StopWait();
                    //Action modale (d'où le waitStop précédent)
                    UIFormProxy<GestionConflitVersionElementFormProxy>.Instance.ShowDialog(param);
                    // Restarting the wait restores the count taken down just above. Trace: the
                    // outer caller's StartWait sets the count to 1, StopWait brings it to 0 and
                    // closes the dialog, this call sets it back to 1, and the caller's finally
                    // brings it to 0.
                    StartWait("ApplicationParametree.Administrer.MessageVersion.AttenteVerifConflit");
                    if (!ecranValide)
                        break;
                }
            }
            return ecranValide;
        }

        /// <summary>
        /// For each element to embed, finds the first target element with the same TypeElement and
        /// ElementAVersionnerId. In add-to-composition mode, a match counts only if its
        /// TypeModification is not Aucun; otherwise any match is a conflict. Each embedded element
        /// yields at most one conflict, which records both entities, both versions and the target's
        /// content type. Empty input gives an empty list.
        /// </summary>
        private static List<UIConflitVersionElement> ObtenirElementEnConflit(IEnumerable<VersionElementView> listeElementAEmbarquer, ListView<VersionElementView> listeElementCible,
                                                                             bool ajoutDansComposition, VersionParametrage versionSource, VersionParametrage versionCible)
        {
            var lstConflit = new List<UIConflitVersionElement>();
            foreach (var element in listeElementAEmbarquer)
            {
                var elementModifie = listeElementCible.Where(elemModif => elemModif.TypeElement == element.TypeElement)
                                                      .FirstOrDefault(elemModif =>
                                                                      {
                                                                          if (elemModif.ElementAVersionnerId.IsEqual(element.ElementAVersionnerId) )
                                                                              return !ajoutDansComposition || elemModif.TypeModification != EnumTypeModification.Aucun;
                                                                          return false;
                                                                      });
                if (elementModifie != null)
                {
                    lstConflit.Add(new UIConflitVersionElement()
                    {
                        ElementCible = elementModifie.UpdatingEntity,
                        VersionCible = versionCible,
                        ElementSource = element.UpdatingEntity,
                        VersionSource = versionSource,
                        TypeElementEnConflit = elementModifie.TypeContenuVersion
                    });
                }
            }

            return lstConflit;
        }
        #region ChargementAsynchrone

        private void ChargementAsync_CanDoWork(object sender, CanDoWorkEventArgs<UILivraisonVersionView> e)
        {
            // A background load may only proceed while its delivery is still the selected item, so
            // a load started for an item the user has left is not applied.
            e.CanDoWork = e.Emetteur == CurrentItems.CurrentItem;
        }

        /// <summary>
        /// The handlers below call this without a null check to run code on the UI dispatcher, so
        /// it must be assigned before any load reaches its PreTreatment or Finished handlers.
        /// </summary>
        public Action<Action> DispatchedAction { get; set; }
        public Action<Action, DispatcherPriority> DispatcherActionPriority { get; set; }

        /// <summary>
        /// For any status other than DemandeMiseEnProduction, nothing is started and the
        /// versionable list keeps its current content.
        /// </summary>
        private void LancerRenseignerListeContenuVersionnableAsync(UILivraisonVersionView livraison)
        {
            //Nous avons besoin seulement de la liste des éléments versionnables en modification s'il on a une demande de MEP/A
            if (livraison.DefinitionVersion.Statut == EnumStatutVersion.DemandeMiseEnProduction)
            {
                var paramLeft = new ParamChargerListeContenuVersionnable()
                {
                    PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                    ListePerimetreAutoriseId = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                };

                // RenseignerListeContenuVersionnable does the work with livraison and paramLeft.
                // PreTreatment raises the left busy flag and Finished lowers it.
                var chargementListeContenuVersionnableAsyncLeft = new ChargementAsynchrone<UILivraisonVersionView, ParamChargerListeContenuVersionnable>(RenseignerListeContenuVersionnable, livraison, paramLeft, dureeAvantTraitement: 500);
                chargementListeContenuVersionnableAsyncLeft.CanDoWork += ChargementAsync_CanDoWork;
                chargementListeContenuVersionnableAsyncLeft.PreTreatment += ChargementListeContenuVersionnable_PreTreatment;
                chargementListeContenuVersionnableAsyncLeft.Finished += ChargementAsync_Finished;
            }
        }

        /// <summary>
        /// Asks the streaming service for the elements under modification in the delivery's
        /// embedded processes, within the active perimeter and the authorised perimeters. Value is
        /// always the delivery passed in, even on failure. When the delivery or its definition is
        /// null, the service is never contacted and an empty successful result is returned.
        /// </summary>
        private BusinessResult<UILivraisonVersionView> RenseignerListeContenuVersionnable(UILivraisonVersionView livraison,
                                                                                                   ParamChargerListeContenuVersionnable param)
        {
            var result = new BusinessResult<UILivraisonVersionView>() { Value = livraison };
            if (livraison != null && livraison.DefinitionVersion != null)
            {
                IVersionParametrageStreamingService remoting = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
                try
                {
                    using (var stream = remoting.ObtenirListeElementEnModificationDansProcessus(new ParametreObtenirContenuVersionEnCours()
                    {
                        Version = livraison.DefinitionVersion.UpdatingEntity,
                        PerimetreVersionId = param.PerimetreId,
                        ListePerimetreId = param.ListePerimetreAutoriseId,
                        ListeProcessusId = livraison.Entity.ListeProcessusEmbarqueId
                    }))
                    {
                        // The stream is turned into a result before the using block disposes it;
                        // the merge carries a service failure into result.
                        BusinessResult<List<VersionElement>> retour = stream.ToBusinessResult<List<VersionElement>>();
                        result.Merge(retour);
                        if (result.IsSuccess)
                        {
                            livraison.Entity.ListeContenuVersionVersionnable = retour.Value;
                        }
                        else
                        {
                            //ON TOLERE mais cela peut masquer un pb 
                            livraison.Entity.ListeContenuVersionVersionnable = new List<VersionElement>();
                        }
                    }
                }
                finally
                {
                    // Runs even when the call throws, so the service instance obtained above is
                    // always released.
                    ServiceStreamingHelper.LibererServiceStreaming(remoting);
                }
            }
            return result;
        }

        #endregion ChargementAsynchrone

        #region ChargementListeContenuVersionnable (Gauche)

        /// <summary>
        /// Raises the left-hand busy flag on the delivery that started the load.
        /// </summary>
        private void ChargementListeContenuVersionnable_PreTreatment(object sender, ElementEventArgs<UILivraisonVersionView> e)
        {
            //execution dans la thread IHM bien qu' on est deja dans préTraitement donc on est dans la thread IHM mais nous sommes dans un autre "DispatchedAction"
            DispatchedAction(() => e.Emetteur.ChargementContenuVersionnableEnCours = true);
        }

        private void ChargementAsync_Finished(object sender, FinishedEventArgs<BusinessResult<UILivraisonVersionView>, ParamChargerListeContenuVersionnable, UILivraisonVersionView> e)
        {
            // The list is refreshed and the busy flag cleared on the UI thread, even when the load
            // failed (the list is then empty).
            DispatchedAction(() =>
            {
                if (e.Resultat != null && CheckBusinessResult(e.Resultat) && e.Resultat.Value != null)
                {
                    e.Resultat.Value.Refresh();
                }

                e.Emetteur.ChargementContenuVersionnableEnCours = false;
            });
        }

        #endregion ChargementListeContenuVersionnable (Gauche)

        /// <summary>
        /// ObtenirVersionPrecedenteProduite receives the current item's definition. When it returns
        /// null, DerniereVersionEntete is null and RenseignerListeContenuVersion skips the
        /// previous-version lookup.
        /// </summary>
        private void LancerRenseignerListeContenuAsync(UILivraisonVersionView livraison)
        {
            UILivraisonVersionView versionPrecedente = ObtenirVersionPrecedenteProduite(CurrentItems.CurrentItem.DefinitionVersion);
            var paramRight = new ParamChargerListeContenuVersion()
            {
                PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                ListePerimetreAutoriseId = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                DerniereVersionEntete = versionPrecedente?.Entity.DefinitionVersion, /*Version précédente à la version en cours*/
            };

            // Same wiring as the left-hand load, but for the composition list. Its Finished
            // handler also computes modification types.
            var chargementContenuVersionAsync = new ChargementAsynchrone<UILivraisonVersionView, ParamChargerListeContenuVersion>(RenseignerListeContenuVersion, livraison, paramRight, dureeAvantTraitement: 500);
            chargementContenuVersionAsync.CanDoWork += ChargementAsync_CanDoWork;
            chargementContenuVersionAsync.PreTreatment += ChargementListeContenuVersion_PreTreatment;
            chargementContenuVersionAsync.Finished += ChargementAsyncListeContenuVersion_Finished;
        }

        /// <summary>
        /// Makes up to two service calls with one service instance. The first loads the delivery's
        /// composition list. The second runs only when the first succeeded and a previous version
        /// header exists, and indexes that version's elements by ElementAVersionnerId for
        /// AppliquerTypeModification. A failure in the second call marks the whole result as
        /// failed, so the Finished handler neither refreshes nor assigns types.
        /// </summary>
        private BusinessResult<UILivraisonVersionView> RenseignerListeContenuVersion(UILivraisonVersionView livraison, ParamChargerListeContenuVersion param)
        {
            var result = new BusinessResult<UILivraisonVersionView>() { Value = livraison };
            if (livraison != null && livraison.DefinitionVersion != null)
            {
                IVersionParametrageStreamingService remoting = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
                try
                {
                    using (var stream = remoting.ObtenirListeElementContenuVersion(new ParametreObtenirContenuVersion()
                    {
                        VersionId = livraison.DefinitionVersion.Id,
                        PerimetreVersionId = param.PerimetreId,
                        ListePerimetreId = param.ListePerimetreAutoriseId
                    }))
                    {
                        BusinessResult<List<VersionElement>> retour = stream.ToBusinessResult<List<VersionElement>>();
                        result.Merge(retour);
                        if (result.IsSuccess)
                        {
                            livraison.Entity.ListeContenuVersion = retour.Value;
                        }
                        else
                        {
                            //ON TOLERE mais cela peut masquer un pb 
                            livraison.Entity.ListeContenuVersion = new List<VersionElement>();
                        }
                    }

                    // Without a previous version, ListeElementDansVersionPrecedente is left
                    // untouched, and AppliquerTypeModification then marks every element as Ajout
                    // if that dictionary is empty or null.
                    if (result.IsSuccess && param.DerniereVersionEntete != null)
                    {
                        using (var stream = remoting.ObtenirListeVersionElementSansLibelle(new ParametreObtenirContenuVersion()
                        {
                            VersionId = param.DerniereVersionEntete.Id,
                            VersionMajeureId = param.DerniereVersionEntete.VersionMajeurId
                        }))
                        {
                            BusinessResult<List<VersionElement>> retour = stream.ToBusinessResult<List<VersionElement>>();
                            result.Merge(retour);
                            if (result.IsSuccess && retour.Value != null)
                            {
                                // ToDictionary throws if two returned elements share the same
                                // ElementAVersionnerId.
                                livraison.ListeElementDansVersionPrecedente = retour.Value.ToDictionary(v => v.ElementAVersionnerId, v => v);
                            }
                        }
                    }
                }
                finally
                {
                    // Releases the service instance shared by both calls, whether or not either
                    // call succeeded.
                    ServiceStreamingHelper.LibererServiceStreaming(remoting);
                }
            }
            return result;
        }

        #region ChargementListeContenuVersion (Droite)

        private void ChargementListeContenuVersion_PreTreatment(object sender, ElementEventArgs<UILivraisonVersionView> e)
        {
            //execution dans la thread IHM bien qu' on est deja dans préTraitement donc on est dans la thread IHM mais nous sommes dans un autre "DispatchedAction"
            DispatchedAction(() => e.Emetteur.ChargementContenuVersionEnCours = true);
        }

        private void ChargementAsyncListeContenuVersion_Finished(object sender, FinishedEventArgs<BusinessResult<UILivraisonVersionView>, ParamChargerListeContenuVersion, UILivraisonVersionView> e)
        {
            // Once the content is loaded, each element gets its modification type against the
            // previous version before the list is refreshed, on the UI thread.
            DispatchedAction(() =>
            {
                if (e.Resultat != null && CheckBusinessResult(e.Resultat) && e.Resultat.Value != null)
                {
                    e.Resultat.Value.Refresh();
                    // Modification types are assigned only on the success path; after a failed
                    // load, elements keep the types they already had.
                    AppliquerTypeModification(e.Resultat.Value);
                }

                // Cleared outside the success check, so a failed load does not leave the
                // right-hand busy flag set.
                e.Emetteur.ChargementContenuVersionEnCours = false;
            });
        }

        #endregion ChargementListeContenuVersion (Droite)

        #region InfosPourSqlGeneration

        /// <summary>
        /// Loaded from the data provider on first access and cached. If the call fails, the field
        /// stays null, so the next access tries again and callers may receive null.
        /// </summary>
        private List<PackageElement> ListePackageElement
        {
            get
            {
                if (_listePackageElement == null)
                {
                    var result = InstanceFor<PackageElementDataProvider>(PackageElementDataProvider.DataProviderDescription).ObtenirListePackageElement();
                    if (CheckBusinessResult(result))
                        _listePackageElement = result.Value;
                }
                return _listePackageElement;
            }
        }

        /// <summary>
        ///   Applique le code type element pour les tables principales (<paramref name="listePackageElement" />)
        /// </summary>
        public static BusinessResult AppliquerTypePackageElement(IEnumerable<VersionElementView> listeVersionElement, List<PackageElement> listePackageElement, Func<IEnumerable<Guid>, BusinessResult<Dictionary<EnumTypeElement, List<Guid>>>> obtenirTypeEllementNomAffiche)
        {
            var result = new BusinessResult();
            //Traitement des package elements
            listeVersionElement = listeVersionElement.ToList();
            // Only elements whose content type equals Inconnue are handled, and a null value
            // compares as the enum's default. Grouping by TypeElement resolves each table name
            // once per group.
            foreach (var tablePackage in listeVersionElement.Where(v => v.TypeContenuVersion.GetValueOrDefault() == EnumPackageElement.Inconnue).GroupBy(v => v.TypeElement))
            {
                // A business enumeration's table depends on each element's own type, which the
                // callback returns as a map from type to element ids. Example: for elements A and
                // B, a reply of {T1: [A], T2: [B]} gives A the category of the package whose
                // NomTable is T1's table, and B that of T2's.
                if (tablePackage.Key == EnumTypeElement.EnumerationMetier)
                {
                    //Cas des énumérations métier
                    var elementType = obtenirTypeEllementNomAffiche(tablePackage.Select(v => v.ElementAVersionnerId));
                    result.Merge(elementType);
                    if (result.IsSuccess)
                    {
                        foreach (var typeNomAffiche in elementType.Value)
                        {
                            var tableCible = VersionParametrageRules.ObtenirNomTableVersionnePourTypeElement(typeNomAffiche.Key);
                            // With no package list or no package for that table, the elements keep
                            // Inconnue.
                            var packageElement = listePackageElement != null ? listePackageElement.FirstOrDefault(p => string.Equals(p.NomTable, tableCible)) : null;
                            if (packageElement != null)
                            {
                                foreach (var elementId in typeNomAffiche.Value)
                                {
                                    tablePackage.First(v => GuidHelper.IsEqual(v.ElementAVersionnerId, elementId)).TypeContenuVersion = packageElement.CodeCategorie;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Any other type maps to one table, so the whole group receives the same
                    // category.
                    var tableCible = VersionParametrageRules.ObtenirNomTableVersionnePourTypeElement(tablePackage.Key);
                    var packageElement = listePackageElement != null ? listePackageElement.FirstOrDefault(p => string.Equals(p.NomTable, tableCible)) : null;
                    if (packageElement != null)
                    {
                        tablePackage.ForEach(v => v.TypeContenuVersion = packageElement.CodeCategorie);
                    }
                }
            }
            return result;
        }

        /// <summary>
        ///   Applique le type de modification entre les 2 listes, sans comparer le contenu des éléments, uniquement leur age
        /// </summary>
        private static void AppliquerTypeModification(UILivraisonVersionView livraison)
        {
            //Cas d'une D.MEP
            var elementSource = livraison.ListeContenuVersion.ToList();
            //Uniquement au chargement d'une D.M.E.P.
            if (livraison.ListeElementDansVersionPrecedente?.Count > 0)
            {
                // Compares only the modification numbers of matching ids, never the content.
                // Example: a previous entry with number 4 and a current one with 4 gives Aucun;
                // current 5 gives Suppression if EstSuppression is true, otherwise Modification.
                foreach (var elementCible in elementSource)
                {
                    VersionElement versionElementPrecedent;
                    if (livraison.ListeElementDansVersionPrecedente.TryGetValue(elementCible.ElementAVersionnerId, out versionElementPrecedent))
                    {
                        if (versionElementPrecedent.ElementAVersionnerNumeroModification == elementCible.ElementAVersionnerNumeroModification)
                        {
                            elementCible.TypeModification = EnumTypeModification.Aucun;
                        }
                        else
                        {
                            if (elementCible.EstSuppression.GetValueOrDefault())
                                elementCible.TypeModification = EnumTypeModification.Suppression;
                            else
                                elementCible.TypeModification = EnumTypeModification.Modification;
                        }
                    }
                    else
                    {
                        // An id missing from the previous version is new in this delivery.
                        elementCible.TypeModification = EnumTypeModification.Ajout;
                    }
                }
            }
            else
            {
                // With no previous-version entries, null or empty, every element is treated as
                // added.
                foreach (var elementCible in elementSource)
                {
                    elementCible.TypeModification = EnumTypeModification.Ajout;
                }
            }
        }

        #endregion InfosPourSqlGeneration

        #region Methode d'attente

        /// <summary>
        /// The counter and dialog are static, so waits from every instance share one dialog. Only
        /// the first call opens it, in gauge mode; later calls just replace its status text.
        /// </summary>
        public static void StartWait(string messageOrRessourceId)
        {
            _nbWaitStarted++;
            if (_wait == null)
            {
                _wait = new Wait();
                Wait.EnableWaitStatus();
                _wait.Start(WaitDialogMode.Jauge, WaitOptions.None, 1, null, ApplicationResources.Instance.GetString(messageOrRessourceId));
            }
            else
                _wait.Status = ApplicationResources.Instance.GetString(messageOrRessourceId);
        }

        /// <summary>
        /// The dialog closes only when the counter falls back to zero. Each StartWait therefore
        /// needs exactly one StopWait, or the dialog either stays open or closes too early.
        /// </summary>
        public static void StopWait()
        {
            _nbWaitStarted--;
            if (_nbWaitStarted == 0 && _wait != null)
            {
                try
                {
                    _wait.Stop();
                    Wait.DisableWaitStatus();
                }
                catch (NullReferenceException ex)
                {
                    //cas des tests unitaires
                    Trace.Write(ex, Environment.StackTrace);
                }
                // Cleared even if Stop threw, so the next StartWait opens a fresh dialog.
                _wait = null;
            }
        }

        #endregion Methode d'attente
    }
}
