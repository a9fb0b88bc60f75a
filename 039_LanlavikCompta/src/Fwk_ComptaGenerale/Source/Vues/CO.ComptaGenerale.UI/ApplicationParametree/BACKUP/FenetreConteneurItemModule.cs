namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lanlavik.Compta.Common.ApplicationParametree.Commun;
  using Lanlavik.Compta.Common.ApplicationParametree.CommunEntities;
  using Lanlavik.Data;
  using Lanlavik.Windows.Data;

  using IO = System.IO;

  /// <summary>
  /// Module de configuration et d'affichage d'un item
  /// </summary>
  public partial class FenetreConteneurItemModule : UIDynamicItemModule, IModuleContexteParametre, IGestionAffichageEcran
  {
    #region Initialisation

    /// <summary>
    /// Initialisation du module.
    /// </summary>
    /// <returns>
    /// Le résultat de l'initialisation
    /// </returns>
    private BusinessResult InitialiserModule()
    {
      // Every exit path, including the early returns after a failed step, goes through the finally
      // block, which stops the wait indicator and turns the wait status off.
      Wait wait = new Wait();
      Wait.EnableWaitStatus();
      try
      {
        wait.Start(default(WaitOptions), 14, ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.AfficheurArbreForm.ChargementEcranEnCours"), ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.AfficheurArbreForm.ChargementEcranEnCours"));

        BusinessResult result = new BusinessResult();

        wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementParamEcran");
        BusinessResult<ParametrageEcran> parametrageEcranResult = FournisseurParametrageClient.Instance.ObtenirParametrageEcran(DefinitionEcran.Id, this.Contexte);
        result.Merge(parametrageEcranResult);
        if (!result.IsSuccess) return result;

        BusinessResult<HashSet<Guid>> listeRelationClasseMetierIdResult = FenetreConteneurModuleMoteur.ObtenirListeRelationClasseMetierIdUtilisee(DefinitionEcran, parametrageEcranResult.Value, this.Contexte);
        result.Merge(listeRelationClasseMetierIdResult);
        if (!result.IsSuccess) return result;

        BrameRioWaitHelper.ProgressOne(wait, "ApplicationParametree.Exploiter.MessageEcranParametre.ChargementContenuEcran");
        BusinessResult<ContenuEcran> contenuObtenirResult = FournisseurValeur.FournisseurInstance.ObtenirListeInstancePourEcran(parametrageEcranResult.Value, DefinitionEcran.Id, DefinitionEcran.ClasseMaitreId, DefinitionEcran.NbPeriodePresente, DefinitionEcran.TypeModule);

        // Auto-instantiation is signalled before the merge, so the message goes out only when the
        // content was obtained, even if earlier merged warnings later affect the result.
        if (contenuObtenirResult.IsSuccess)
        {
          if (contenuObtenirResult.Value.AutoInstanciation)
          {
            this.InternalEnvoyerMessage();
          }
        }

        result.Merge(contenuObtenirResult);
        if (!result.IsSuccess) return result;

        wait.ProgressOne();
        BusinessResult<Dictionary<string, DefinitionsEtInstances>> definitionsEtInstancesResult = this.ObtenirDefinitionsEtInstances(parametrageEcranResult.Value, contenuObtenirResult.Value, wait);
        result.Merge(definitionsEtInstancesResult);
        if (!result.IsSuccess) return result;

        BrameRioWaitHelper.ProgressOne(wait, "ApplicationParametree.Exploiter.MessageEcranParametre.ChargementInstanceEnCashe");
        // Every instance of every concept, including mapped classes and singletons, is cached
        // before the data stream is built, because later steps read instances through the cache.
        result.Merge(this.ChargerListeInstancesEnCache(definitionsEtInstancesResult.Value.Values.SelectMany(t => t.ListeInstance)));
        if (!result.IsSuccess) return result;

        wait.ProgressOne();

        if (this._estItemModule && this._contexteParametre.InstanceDemandeeId.HasValue)
        {
          // In item mode the master list is emptied and refilled with the single requested
          // instance from the cache; this needs ChargerListeInstancesEnCache to have run first,
          // otherwise the cache lookup has nothing to return.
          definitionsEtInstancesResult.Value[ColumnDescriptionClasseConteneur.CurrentItem].ListeInstance.Clear();
          definitionsEtInstancesResult.Value[ColumnDescriptionClasseConteneur.CurrentItem].ListeInstance.Add(this.FournisseurValeur.ObtenirInstanceClasseMetierDepuisCache(this._contexteParametre.InstanceDemandeeId.Value));
        }

        ////////////////////
        // DataStream

        BusinessResult<IO.Stream> dataStreamResult = this.ObtenirDataStream(definitionsEtInstancesResult.Value, parametrageEcranResult.Value.ListeRelationClasseMetierFiltree,parametrageEcranResult.Value.ListeRelationClasseMetierTriee, listeRelationClasseMetierIdResult.Value, DefinitionEcran.NbPeriodePresente,wait);
        result.Merge(dataStreamResult);
        // Unlike the earlier steps, a failed stream result does not return here; the merged errors
        // stay in the result, and stream loading is attempted only when a stream was obtained.
        if (dataStreamResult != null && dataStreamResult.Value != null)
        {
          result.Merge(this.InitialiserModuleDepuisStream(dataStreamResult.Value, parametrageEcranResult.Value, definitionsEtInstancesResult.Value, wait));
        }

        // Errors from every step are merged into this single result, so the caller sees the first
        // failing step together with any warnings from earlier steps.
        return result;
      }
      finally
      {
        Wait.DisableWaitStatus();
        wait.Stop();
      }
    }

    /// <summary>
    /// Charge le flux de données (data stream).
    /// </summary>
    /// <param name="dataStream">
    /// Le flux de données.
    /// </param>
    /// <param name="parametrageEcran">
    /// Le paramétrage de l'écran.
    /// </param>
    /// <param name="listeDefinitions">
    /// La liste des définitions de classe et leurs instances à enregistrer dans le cache du serveur.
    /// </param>
    /// <param name="wait">
    /// L'icône d'attente
    /// </param>
    /// <returns>
    /// Le résultat de l'opération.
    /// </returns>
    private BusinessResult InitialiserModuleDepuisStream(IO.Stream dataStream, ParametrageEcran parametrageEcran, Dictionary<string, DefinitionsEtInstances> listeDefinitions, Wait wait)
    {
      wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementInitCache");
      BusinessResult result = FournisseurParametrageClient.Instance.InitialiserInformationsEcran(DefinitionEcran.Id, listeDefinitions.SelectMany(kvp => kvp.Value.ListeDefinition), this.Contexte);
      if (!result.IsSuccess)
      {
        return result;
      }
      // The handler is attached only once the server cache has been initialised, so deleted
      // instances and relations are reported only for a screen whose definitions were registered.
      FournisseurValeur.ListesInstanceEtRelationSupprimeeObtenir += this._cache_ListesInstanceEtRelationSupprimeeObtenir;
      BrameRioWaitHelper.ProgressOne(wait, "ApplicationParametree.Exploiter.MessageEcranParametre.ChargementInstancePourEcran");
      base.LoadData(dataStream);
      wait.ProgressOne();

      MemoriserVuesSingletons(parametrageEcran);
      BusinessResult evaluerDonneesCalculeesResultats = new BusinessResult();
      if (this._estItemModule)
      {
        wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementEvaluationCurrentItem");
        evaluerDonneesCalculeesResultats.Merge(this.EvaluerDonneesCalculeesPourUneVue(this.InternalCurrentItem));
      }
      else
      {
        wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementEvaluationCurrentItems");

        // Evaluation stops at the first view that fails; the remaining views are left unevaluated.
        foreach (var view in this.InternalCurrentItems)
        {
          evaluerDonneesCalculeesResultats.Merge(this.EvaluerDonneesCalculeesPourUneVue(view));
          if (!evaluerDonneesCalculeesResultats.IsSuccess)
          {
            break;
          }
        }
      }

      BrameRioWaitHelper.ProgressOne(wait, "ApplicationParametree.Exploiter.MessageEcranParametre.ChargementEvaluationClasseMappee");
      evaluerDonneesCalculeesResultats.Merge(this.EvaluerVuesClassesMappees());
      wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementEvaluationSingleton");
      // Singleton views are evaluated only when the current items and mapped classes were
      // evaluated without error; singletons are never evaluated on top of a failed evaluation.
      if (evaluerDonneesCalculeesResultats.IsSuccess)
      {
        evaluerDonneesCalculeesResultats.Merge(this.EvaluerDonneesCalculeesPourListeVuesAvecGestionCache(_listeVuesSingletons));
      }
      wait.ProgressOne();
      // The executed default is saved only when the evaluation succeeded and the module is
      // recordable.
      if (this.CheckBusinessResult(evaluerDonneesCalculeesResultats) && this.IsRecordable)
      {
        this.Manager.SaveExecutedDefault(this);
      }
      wait.ProgressOne();

      this.MemoriserCache();

      // In list mode the requested instance is moved to the front so it shows first; without a
      // requested id, the cursor goes back to the first item.
      if (!this._estItemModule)
      {
        if (this._contexteParametre.InstanceDemandeeId.HasValue)
        {
          // Déplace l'item pour avoir l'item demandé par le module d'appel en premier de l'écran.
          this.InternalCurrentItems.MoveCurrentToFirst(c => DynamicViewHelper.ObtenirInstanceClasseMetierPeriodeInstanceId(c) == this._contexteParametre.InstanceDemandeeId.Value);
        }
        else
        {
          this.InternalCurrentItems.MoveCurrentToFirst();
        }
      }
      wait.ProgressOne();
      // Only the cache initialisation result is returned; evaluation errors are handled by
      // CheckBusinessResult and are not passed to the caller.
      return result;
    }

    /// <summary>
    /// Enregistre dans le Stream toutes les instances.
    /// </summary>
    /// <param name="definitionEtInstances">
    /// La liste des définitions des classes et leurs liste d'instances.
    /// </param>
    /// <param name="listeRelationClasseFiltree">
    /// La liste des relation de classe qui ont le droit d'apparaître.
    /// </param>
    /// <param name="listeRelationClasseMetierTriee">
    /// La liste des tri pour chaque panier.
    /// </param>
    /// <param name="listeRelationClasseMetierId">
    /// La liste des noeuds de l'arbre.
    /// </param>
    /// <param name="nbPeriodePresente">
    /// Nombre de période présente.
    /// </param>
    /// <param name="wait">
    /// Icône d'atente
    /// </param>
    /// <returns>
    /// Le DataStream s'il y a pas d'erreur
    /// </returns>
    private BusinessResult<IO.Stream> ObtenirDataStream(Dictionary<string, DefinitionsEtInstances> definitionEtInstances, IEnumerable<RelationClasseMetierFiltreePourUtilisation> listeRelationClasseFiltree, IEnumerable<RelationClasseMetierTrieePourUtilisation> listeRelationClasseMetierTriee, HashSet<Guid> listeRelationClasseMetierId, int? nbPeriodePresente, Wait wait)
    {
      BusinessResult<IO.Stream> result = new BusinessResult<IO.Stream>();

      wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementConstructionColumnDescription");
      BusinessResult<ColumnDescriptionCollection> colonnesResult = ObtenirColumnsCurrentItem(definitionEtInstances, this.FournisseurValeur.FournisseurParametrage, this._estItemModule, listeRelationClasseFiltree, listeRelationClasseMetierId, this.DefinitionEcran.Id, nbPeriodePresente, this.Contexte);
      wait.ProgressOne();

      result.Merge(colonnesResult);

      // The value is set only when columns were built and the values were written; otherwise Value
      // stays null and the errors are carried in the result.
      if (result.IsSuccess && colonnesResult.Value != null)
      {
        wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementInsertionColumnDescription");
        BusinessResult<IO.MemoryStream> valeursResult = ObtenirValeursColonnesCurrentItem(colonnesResult.Value, definitionEtInstances, this._estItemModule,this.FournisseurValeur,listeRelationClasseFiltree, listeRelationClasseMetierTriee);
        result.Merge(valeursResult);
        if (this.CheckBusinessResult(valeursResult))
        {
          result.Value = valeursResult.Value;
        }
      }

      return result;
    }

    /// <summary>
    /// Obtient les définitions des classes à utiliser.
    /// </summary>
    /// <param name="parametrageEcran">
    /// Le paramétrage de l'écran.
    /// </param>
    /// <param name="contenuEcran">
    /// Le contenu de l'écran
    /// </param>
    /// <param name="wait">
    /// Icône d'attente
    /// </param>    
    /// <returns>
    /// La liste des définitions des classes et leurs instances.
    /// </returns>
    private BusinessResult<Dictionary<string, DefinitionsEtInstances>> ObtenirDefinitionsEtInstances(ParametrageEcran parametrageEcran, ContenuEcran contenuEcran, Wait wait)
    {
      BusinessResult<Dictionary<string, DefinitionsEtInstances>> result = new BusinessResult<Dictionary<string, DefinitionsEtInstances>> { Value = new Dictionary<string, DefinitionsEtInstances>() };

      // Les instances de classes
      wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementInstanceEtDefinitionCurrentItem");
      // The master class must be part of the screen settings; if it is missing, nothing can be
      // displayed and an error is returned at once.
      DefinitionClasse definitionClasseMaitre = parametrageEcran.ListeDefinitionClasse.FirstOrDefault(dc => dc.ClasseMetier.Id.IsEqual(this.DefinitionEcran.ClasseMaitreId));
      if (definitionClasseMaitre == null)
      {
        result.AddError(BusinessErrorKindsApplicationParametree.AffichageEcranImpossible, "ApplicationParametree.Exploiter.MessageEcranParametre.ErreurDescriptionCurrentItemNonTrouve");
        return result;
      }

      // When a mapped class is affected, both caches are cleared before anything is loaded, so
      // mapped instances are fetched again instead of being read from stale entries.
      if (contenuEcran.ClasseMappeeImpactee)
      {
        this.InstanceClasseMappeeDataProvider.InvaliderCache();
        this.FournisseurValeur.InvaliderCache();
      }
      // A master class that is not mapped takes its instances from the screen content; a mapped
      // master class is loaded through its own provider and filtered by the screen's selection
      // formula.
      if (definitionClasseMaitre.ClasseMetier.TypeClasseMappage != EnumTypeClasseMappage.ClasseMetier)
      {
        result.Value.Add(ColumnDescriptionClasseConteneur.CurrentItem, new DefinitionsEtInstances(this.DefinitionEcran.ClasseMaitreId, contenuEcran.ListeInstanceClasseMaitre, DefinitionClasseRules.ObtenirListeDefinitionClasseLiees(this.DefinitionEcran.ClasseMaitreId, parametrageEcran.ListeDefinitionClasse)));
      }
      else
      {
        result.Merge(this.ChargerInstanceMappee(result.Value, definitionClasseMaitre.ClasseMetier.Id, ColumnDescriptionClasseConteneur.CurrentItem, wait, parametrageEcran.FormuleSelectionInstance));
      }

      // Extra classes named in the screen description are loaded under their own names with no
      // formula; the first failure stops the loop. Dictionary.Add throws if a name is already
      // used, for example CurrentItem.
      var listeClasseSupplementaire = ParseurPamlRules.ObtenirListeNomClasseSupplementaire(this.DefinitionEcran.DescriptionXml);
      foreach (string nomClasseSupp in listeClasseSupplementaire)
      {
        result.Merge(this.ChargerInstanceMappee(result.Value, null, nomClasseSupp, wait, null));
        if (!result.IsSuccess)
        {
          break;
        }
      }
      wait.ProgressOne();

      // Les instances de singletons
      if (contenuEcran.DictionnaireSingletons.Any())
      {
        wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementInstanceEtDefinitionSingleton");
        // Singletons are taken only from head definitions and never include the master class; each
        // one gets only its own instances from the singleton dictionary, filtered by class id.
        foreach (DefinitionClasse uneDefinitionSingleton in DefinitionClasseRules.ObtenirListeDefinitionTete(parametrageEcran.ListeDefinitionClasse).Where(ct => !ct.ClasseMetier.Id.Equals(this.DefinitionEcran.ClasseMaitreId) && ct.ClasseMetier.EstSingleton))
        {
          result.Value.Add(DefinitionClasseRules.ObtenirCodeClasseComplet(uneDefinitionSingleton),
          new DefinitionsEtInstances(uneDefinitionSingleton.ClasseMetier.Id, contenuEcran.DictionnaireSingletons.Keys.Where(s => s.ClasseId.Equals(uneDefinitionSingleton.ClasseMetier.Id)).ToList(), DefinitionClasseRules.ObtenirListeDefinitionClasseLiees(uneDefinitionSingleton.ClasseMetier.Id, parametrageEcran.ListeDefinitionClasse)));
        }
      }
      return result;
    }
    #endregion

    #region Méthodes privées

    /// <summary>
    /// Charger une classe mappée.
    /// </summary>
    /// <param name="definitionACompleter">
    /// Le dictionnaire des définition à compléter.
    /// </param>
    /// <param name="classeMetierId">
    /// L'id de la classe métier
    /// </param>
    /// <param name="concept">
    /// Le nom du concept à insérer (soit le nom de la classe qui la contient, soit le nom de la classe elle même)
    /// </param>
    /// <param name="wait">
    /// Icône d'attente
    /// </param>
    /// <param name="formuleFiltrageInstance">
    /// Formule de filtrage, null si pas de formule
    /// </param>
    /// <returns>
    /// le résultat du chargement
    /// </returns>
    private BusinessResult ChargerInstanceMappee(Dictionary<string, DefinitionsEtInstances> definitionACompleter, Guid? classeMetierId, string concept, Wait wait, Noeud formuleFiltrageInstance)
    {
      BusinessResult result = new BusinessResult();
      // Without an id, the class is resolved from the concept name; a null id from that lookup
      // leaves the dictionary unchanged, and success is still returned.
      if (classeMetierId.IsNullOrEmpty())
      {
        BusinessResult<Guid?> classeMetierIdResult = FournisseurParametrageClient.Instance.ObtenirClasseMetierId(Commun.ElementParametrableRules.ConstituerElementParametrable(concept, true), this.Contexte);
        result.Merge(classeMetierIdResult);
        if (!result.IsSuccess)
        {
          return result;
        }

        classeMetierId = classeMetierIdResult.Value;
      }

      if (classeMetierId.HasValue)
      {
        // The entreprise class gets its own wait messages; every other class shows the concept
        // name.
        wait.Status = classeMetierId.IsEqual(InstanceClasseMappeeRules.DPEntrepriseId) ? ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementInstanceDP") : ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementInstanceClasse", concept);
        BusinessResult<List<InstanceClasseMetier>> listeInstanceResult = this.FournisseurValeur.ObtenirListeInstanceClasseMetier(classeMetierId.Value);
        result.Merge(listeInstanceResult);
        if (!result.IsSuccess)
        {
          return result;
        }

        wait.Status = classeMetierId.IsEqual(InstanceClasseMappeeRules.DPEntrepriseId) ? ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementDefinitionDP") : ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageEcranParametre.ChargementDefinitionClasse", concept);
        BusinessResult<List<DefinitionClasse>> definitionClasseResult = FournisseurParametrageClient.Instance.ObtenirListeDefinitionClasseAPlat(classeMetierId.Value, this.Contexte);
        result.Merge(definitionClasseResult);
        if (!result.IsSuccess)
        {
          return result;
        }

        // When a filter formula is given, only the filtered instances are registered; the full
        // list is discarded.
        if (formuleFiltrageInstance != null)
        {
          BusinessResult<List<InstanceClasseMetier>> listeInstanceFiltreeResult = InstanceClasseMetierRules.FiltrerListeInstance(listeInstanceResult.Value, formuleFiltrageInstance, this.FournisseurValeur);
          result.Merge(listeInstanceFiltreeResult);
          if (!result.IsSuccess)
          {
            return result;
          }

          definitionACompleter.Add(concept, new DefinitionsEtInstances(classeMetierId.Value, listeInstanceFiltreeResult.Value, definitionClasseResult.Value));
        }
        else
        {
          definitionACompleter.Add(concept, new DefinitionsEtInstances(classeMetierId.Value, listeInstanceResult.Value, definitionClasseResult.Value));
        }
      }
      return result;
    }

    private void MemoriserVuesSingletons(ParametrageEcran parametrageEcran)
    { 
      List<DefinitionClasse> listeSingleton = new List<DefinitionClasse>();
      // Every non-master singleton definition is considered here, not only head definitions, as is
      // the case for loading.
      listeSingleton.AddRange(parametrageEcran.ListeDefinitionClasse.Where(dc => !dc.ClasseMetier.Id.IsEqual(this.DefinitionEcran.ClasseMaitreId) && dc.ClasseMetier.EstSingleton));

      foreach (DefinitionClasse definitionClasse in listeSingleton)
      {
          DynamicView viewSingleton = ObtenirDynamicView(this.CurrentItem, DefinitionClasseRules.ObtenirCodeClasseComplet(definitionClasse));
          if (viewSingleton != null)
          {
            _listeVuesSingletons.Add(viewSingleton);
          }
        else if (this.DefinitionEcran.NbPeriodePresente != null && this.DefinitionEcran.NbPeriodePresente > 0)
          {
           var listViewSingleton = this.CurrentItem.GetValue<ListView<DynamicView>>(DefinitionClasseRules.ObtenirCodeClasseComplet(definitionClasse));
            if (listViewSingleton != null)
            {
              _listeVuesSingletons.AddRange(listViewSingleton);
            }
          }
      }
    }

    /// <summary>
    /// Obtient la description des colonnes de l'item courant.
    /// </summary>
    /// <param name="listeClassePresentee">
    /// La liste des définitions des classes présentées et leurs instances.
    /// </param>
    /// <param name="fournisseurParametrage">
    /// Le fournisseur de paramétrage.
    /// </param>
    /// <param name="estItemModule">
    /// Indique si liste ou item.
    /// </param>
    /// <param name="listeRelationClasseFiltree">
    /// La liste des relation de classe qui ont le droit d'apparaître.
    /// </param>
    /// <param name="listeRelationClasseMetierId">
    /// La liste des noeuds de l'arbre.
    /// </param>
    /// <param name="idEcran">
    /// L'id de l'écran.
    /// </param>
    /// <param name="nbPeriodePresente">
    /// Nombre de période présente.
    /// </param>
    /// <param name="contexte">
    /// Le contexte.
    /// </param>
    /// <returns>
    /// La description des colonnes.
    /// </returns>
    private static BusinessResult<ColumnDescriptionCollection> ObtenirColumnsCurrentItem(Dictionary<string, DefinitionsEtInstances> listeClassePresentee, FournisseurParametrageBase fournisseurParametrage, bool estItemModule, IEnumerable<RelationClasseMetierFiltreePourUtilisation> listeRelationClasseFiltree, HashSet<Guid> listeRelationClasseMetierId, Guid idEcran, int? nbPeriodePresente, ContextePourFormuleOuValeur contexte)
    {
      BusinessResult<ColumnDescriptionCollection> result = new BusinessResult<ColumnDescriptionCollection>();
      // The CurrentItem entry must exist; ObtenirDefinitionsEtInstances always adds it on success,
      // and the indexer throws if it is missing.
      DefinitionsEtInstances classeMaitre = listeClassePresentee[ColumnDescriptionClasseConteneur.CurrentItem];
      BusinessResult<DefinitionClasse> definitionClasseMaitreResult = fournisseurParametrage.ObtenirDefinitionClasse(classeMaitre.ClasseMetierTeteId, contexte);
      result.Merge(definitionClasseMaitreResult);
      if (result.IsSuccess && definitionClasseMaitreResult.Value != null)
      {
        ColumnDescriptionCollection colonnes = new ColumnDescriptionCollection(ColumnDescriptionClasseConteneur.ClasseConteneur(definitionClasseMaitreResult.Value.ClasseMetier.CodeClasse, idEcran));
        colonnes.Add(new ColumnDescription(ColumnDescriptionInstanceClasseMetier.CodeClasseComplet, default(ColumnType)));
        // Item mode describes the master as a single relation, while list mode describes it as a
        // list of objects with full column descriptions.
        if (estItemModule)
        {
          FenetreConteneurModuleMoteur.AjouterRelationUnitaire(colonnes, ColumnDescriptionClasseConteneur.CurrentItem, default(EnumCardinalite));
        }
        else
        {
          BusinessResult<ColumnDescriptionCollection> colonnesItemsResult = FenetreConteneurModuleMoteur.ObtenirColumnsDescriptions(classeMaitre.ClasseMetierTeteId, fournisseurParametrage, idEcran, listeRelationClasseFiltree, listeRelationClasseMetierId, contexte);
          result.Merge(colonnesItemsResult);
          if (result.IsSuccess)
          {
            colonnes.Add(new ListObjectsColumnDescription(ColumnDescriptionClasseConteneur.CurrentItems, colonnesItemsResult.Value));
          }
        }

        if (result.IsSuccess)
        {
          colonnes.Add(new ListObjectsColumnDescription(ColumnDescriptionClasseConteneur.ContainerViews, FenetreConteneurModuleMoteur.ObtenirDescriptionViewsContainer()));
          // Classes sharing the master's head id are skipped because they are already described by
          // CurrentItem or CurrentItems.
          foreach (KeyValuePair<string, DefinitionsEtInstances> classePresentee in listeClassePresentee.Where(kvp => !kvp.Value.ClasseMetierTeteId.IsEqual(classeMaitre.ClasseMetierTeteId)))
          {
            BusinessResult<DefinitionClasse> definitionClasseResult = fournisseurParametrage.ObtenirDefinitionClasse(classePresentee.Value.ClasseMetierTeteId, contexte);
            result.Merge(definitionClasseResult);
            if (!result.IsSuccess)
            {
              break;
            }

            string codeClasseComplet = DefinitionClasseRules.ObtenirCodeClasseComplet(definitionClasseResult.Value);
            // A non-mapped class with one or more periods becomes a list column; mapped classes,
            // or screens without periods, become single relations.
            if (!definitionClasseResult.Value.ClasseMetier.TypeClasseMappage.HasValue && nbPeriodePresente.HasValue && nbPeriodePresente.Value > 0)
            {
              BusinessResult<ColumnDescriptionCollection> colonnesClasseResult = FenetreConteneurModuleMoteur.ObtenirColumnsDescriptions(classePresentee.Value.ClasseMetierTeteId, fournisseurParametrage, idEcran, listeRelationClasseFiltree, listeRelationClasseMetierId, contexte);
              result.Merge(colonnesClasseResult);
              if (!result.IsSuccess)
              {
                break;
              }

              colonnes.Add(new ListObjectsColumnDescription(codeClasseComplet, colonnesClasseResult.Value));
            }
            else
            {
              FenetreConteneurModuleMoteur.AjouterRelationUnitaire(colonnes, codeClasseComplet, default(EnumCardinalite));
            }
          }
        }

        // Value is set even after a failure inside the loop, so the caller has to check IsSuccess
        // before using the partial collection.
        result.Value = colonnes;
      }
      return result;
    }
    #endregion
  }
}
