using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamQuantite;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Module de saisie du paramétrage des quantités
    /// </summary>
    public class SaisieParamQuantiteModule : UIListModule<Quantite, QuantiteView>
    {
        #region Properties

        /// <summary>
        /// Déclaration de la propriété
        /// </summary>
        public static readonly ViewValueProperty<SaisieParamQuantiteModule, string> ExerciceCodeAlphaProperty = new ViewValueProperty<SaisieParamQuantiteModule, string>("ExerciceCodeAlpha");

        /// <summary>
        /// Déclaration de la propriété
        /// </summary>
        public static readonly ViewValueProperty<SaisieParamQuantiteModule, Guid> DossierIdProperty = new ViewValueProperty<SaisieParamQuantiteModule, Guid>("DossierId");

        /// <summary>
        /// Déclaration de la propriété
        /// </summary>
        public static readonly ViewValueProperty<SaisieParamQuantiteModule, Guid> ExerciceIdProperty = new ViewValueProperty<SaisieParamQuantiteModule, Guid>("ExerciceId");

        /// <summary>
        /// Variable permettant de savoir si une modification a été faite
        /// </summary>
        public bool EstModificationFaite { get; set; }

        #endregion

        #region Constructeur

        /// <summary>
        /// Method SaisieParamQuantiteModule.
        /// </summary>
        public SaisieParamQuantiteModule()
        {
            BackupType = Data.BackupType.PropertyWise;

            EstModificationFaite = false;

            QuantiteView.QuantiteViewInstance.SetDefaultValues += QuantiteViewInstance_SetDefaultValues;

            Manager.LoadExecuted += Manager_LoadExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;

            QuantiteView.CodeProperty.Changing += QuantiteView_CodeProperty_Changing;
            QuantiteView.CodeProperty.Changed += CodeProperty_Changed;

            QuantiteView.QuantiteReportIdProperty.Changed += QuantiteReportIdProperty_Changed;

            QuantiteView.QuantiteViewInstance.PreviewDelete += QuantiteView_Instance_PreviewDelete;

            QuantiteView.QuantiteViewInstance.Delete += QuantiteViewInstance_Delete;

            QuantiteLookupModuleParCode.LookupEvents[QuantiteView.CodeProperty].Initialize += SaisieParamQuantiteModule_Initialize;
            QuantiteLookupModule.LookupEvents[QuantiteView.QuantiteReportIdProperty].Initialize += QuantiteLookupModule_QuantiteReportIdProperty_Initialize;
        }

        #region Initialize du look-up sur la propriété Code

        void QuantiteViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Quantite, QuantiteView> e)
        {
            e.NewEntity.DossierId = DossierId;

            e.NewEntity.ExerciceId = ExerciceId;

            // Each new line gets its own Id at once. Carry-over links and the clean-up on cancel
            // rely on that Id.
            e.NewEntity.Id = Guid.NewGuid();
        }

        /// <summary>
        /// Methode du contexte UIConfigureParamQuantiteModule pour la propriété QuantiteReport
        /// </summary>
        private void QuantiteReportIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Quantite, QuantiteView, Guid?> e)
        {
            //En cas de Report il faut ajouter la ligne a la grille

            // Il ne faut pas que l'on soit en cours de chargement 
            if (e.EntityView.IsEditing)
            {
                Quantite quantiteEnCours = e.EntityView.UpdatingEntity;

                //Si la quantité à un id de report n-1
                if (quantiteEnCours.QuantiteReportId.HasValue)
                {
                    BusinessResult<Quantite> brQte =
                            InstanceFor<QuantiteDataProvider>().ChargerQuantiteParId(DossierId, ExerciceId, quantiteEnCours.QuantiteReportId.Value);

                    if (CheckBusinessResult(brQte) && brQte.Value != null)
                    {
                        //Si la quantité n'est pas présente dans la grille, on l'ajoute
                        if (CurrentEntities.Where(ent => string.Equals(ent.Code, brQte.Value.Code)).FirstOrDefault() == null)
                            CurrentItems.AddEntity(brQte.Value);
                        // Brings in the rest of the chain behind the linked quantity as well.
                        AjoutLigneQteReport(brQte);
                    }
                }
            }
        }
        #endregion
        
        public ActiviteDataProvider ActiviteProvider { get { return InstanceFor<ActiviteDataProvider>(); } }

        void QuantiteLookupModule_QuantiteReportIdProperty_Initialize(object sender, InitializeLookupModuleEventArgs<QuantiteLookupParams> e)
        {
            e.Params.DossierId = DossierId;
            e.Params.ExerciceId = ExerciceId;

            // The carry-over lookup accepts only existing quantities. The code lookup below also
            // accepts a code that does not exist yet.
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.AutoriseCreationAutomatique = true;
        }

        void SaisieParamQuantiteModule_Initialize(object sender, InitializeLookupModuleEventArgs<QuantiteLookupParams> e)
        {
            e.Params.DossierId = DossierId;

            e.Params.ExerciceId = ExerciceId;


            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseSaisieInexistant = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        /// <summary>
        /// Methode du contexte UIConfigureParamQuantiteModule pour la propriété QuantiteView.CodeProperty
        /// </summary>
        private void QuantiteView_CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Quantite, QuantiteView, string> e)
        {
            // The uniqueness check runs on every proposed code, including when the user is adding
            // a line.
            var brValue = QuantiteRules.ControlerUniciteCodeQuantite(e.EntityView.UpdatingEntity, e.ProposedValue, CurrentEntities);
            e.BusinessResult.Merge(brValue);

            //Propriété présente en saisie directe mais pas en sélection, il faut donc la tester 
            if (e.EntityView.IsAdding == false && e.EntityView.IsAdded == false)
            {
                e.BusinessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamQuantiteForm.MessageModificationCodeImpossible");
            }

        }

        /// <summary>
        /// Methode du contexte UIConfigureParamQuantiteModule pour la propriété EntiteView.CodeProperty
        /// </summary>
        private void CodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Quantite, QuantiteView, string> e)
        {
            //En cas de Saisie directe on récupère la quantité et on la recopie
            if(e.EntityView.IsAdding)
            {
                Quantite quantiteEnCours = e.EntityView.UpdatingEntity;

                BusinessResult<Quantite> brQte =
                        InstanceFor<QuantiteDataProvider>().ChargerQuantiteParCode(DossierId, ExerciceId, e.EntityView.Code);

                if (CheckBusinessResult(brQte))
                {
                    // A known code brings all its stored fields. An unknown code keeps the typed
                    // code and clears the label, so a new quantity starts empty.
                    if (brQte.Value != null)
                    {
                        quantiteEnCours.Code = brQte.Value.Code;
                        quantiteEnCours.Libelle = brQte.Value.Libelle;
                        quantiteEnCours.EstCumulable = brQte.Value.EstCumulable;
                        quantiteEnCours.NumeroQuantite = brQte.Value.NumeroQuantite;
                        quantiteEnCours.QuantiteReportId = brQte.Value.QuantiteReportId;
                        quantiteEnCours.UniteCode = brQte.Value.UniteCode;
                        quantiteEnCours.Format = brQte.Value.Format;
                    }
                    else
                    {
                        quantiteEnCours.Code = e.EntityView.Code;
                        quantiteEnCours.Libelle = "";
                    }

                    // The values are pushed back into the view without triggering edits again. The
                    // Id is then taken from the stored quantity so that saving updates it and does
                    // not create a duplicate.
                    e.EntityView.SetValues(quantiteEnCours, false);

                    if (brQte.Value != null)
                        e.EntityView.Id = brQte.Value.Id;

                    // Also brings in the prior-year chain of the chosen quantity, so that the
                    // lines it refers to are present in the grid.
                    AjoutLigneQteReport(brQte);
                }
            }
        }

        /// <summary>
        /// Méthode d'ajout de la ligne pour une quantité donnée
        /// </summary>
        private void AjoutLigneQteReport(BusinessResult<Quantite> brQte)
        {
            //Si la quantite est valorisée
            if (brQte.Value != null)
            {
                //Si la quantité à un report
                if (brQte.Value.QuantiteReportId.HasValue)
                {
                    BusinessResult<Quantite> brQteReport =
                        InstanceFor<QuantiteDataProvider>().ChargerQuantiteParId(DossierId, ExerciceId, brQte.Value.QuantiteReportId.Value);

                    //Si la quantité report n-1 est valorisée
                    if (CheckBusinessResult(brQteReport) && brQteReport.Value != null)
                    { 
                        //On l'ajoute
                        if(CurrentEntities.Where(ent => string.Equals(ent.Code, brQteReport.Value.Code)).FirstOrDefault() == null)
                        {
                            CurrentItems.AddEntity(brQteReport.Value);                        
                            //S'il y a encore un report n-1 a ajouter, on continue la récursivité
                            if (brQteReport.Value.QuantiteReportId.HasValue)
                                AjoutLigneQteReport(brQteReport);
                        }
                    }
                }
            }
        }
        #region Changements sur la suppression

        /// <summary>
        /// Méthode de validation de la suppression
        /// </summary>
        private void QuantiteView_Instance_PreviewDelete(object sender, EntityInstancePropertyBaseEventArgs<Quantite, QuantiteView> e)
        {
            var brActivite = new BusinessResult();
            var liste = ActiviteProvider.ChargerListeActivite(default(int?), DossierId, ExerciceId);
            brActivite.Merge(liste);

            if (CheckBusinessResult(brActivite) && liste.Value != null)
            {
                // When the rule reports that activities still use this quantity, the delete is
                // blocked with a warning. If the activity list fails to load, the delete goes
                // ahead.
                if (QuantiteRules.VerifierSuppressionQuantite(e.EntityView.UpdatingEntity, liste.Value))
                {
                    Lanlavik.Windows.DialogBox.Warning(BusinessErrorResCompta.Analytique.Parametrages.Quantites.SuppressionQuantiteImpossible);
                    e.Handled = true;
                }
            }


        }

        /// <summary>
        /// Méthode de lancement avant la suppression
        /// </summary>
        private void QuantiteViewInstance_Delete(object sender, EntityInstancePropertyBaseEventArgs<Quantite, QuantiteView> e)
        {
            //Suppression des quantité de report dans les n-1
            foreach (var qte in CurrentItems)
            {
                if (GuidHelper.IsEqual(qte.QuantiteReportId, e.EntityView.Id))
                {
                    // The reference is set without starting an edit, so the other lines do not
                    // enter edit mode.
                    qte.SetValueWithoutEdit(QuantiteView.QuantiteReportIdProperty, (Guid?)null);
                }
            }
        }

        #endregion

        #region LoadSave

        /// <summary>
        /// Après une sauvegarde
        /// </summary>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // This flag enables the reference-file send. It is never reset, so it stays true after
            // the first save.
            EstModificationFaite = true;
        }

        /// <summary>
        /// Lors d'une sauvegarde
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            //VerificationReportN1
            BusinessResult<bool> brReportN1 = VerifierReportN1();

            if (CheckBusinessResult(brReportN1))
            {
                //Eléments ajoutés/modifiés/supprimés
                var added = AddedEntities.ToList();
                var modified = ModifiedEntities.ToList();
                // Deleted lines are sent by Id only.
                var deleted = DeletedEntities.Select(x => x.Id).ToList();

                //Sauvegarde
                var brSave = ServiceProviderHelper<IQuantiteService>.Instance.EnregistrerListeQuantite(DossierId, ExerciceId, added, modified, deleted, brReportN1.Value);

                CheckBusinessResult(brSave);

                if (brSave.IsSuccess)
                {
                    // The shared quantity cache is cleared only after a successful save, so
                    // lookups and later code searches read the saved data.
                    InstanceFor<QuantiteDataProvider>().InvaliderCache();
                }

                e.Success = brSave.IsSuccess;
            }


        }

        /// <summary>
        /// Methode appelée lors du chargement du module
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            var brListeQte = ServiceProviderHelper<IQuantiteService>.Instance.ChargerListeQuantite(default(int?), DossierId, ExerciceId);

            if (brListeQte.IsSuccess && brListeQte.Value != null)
            {
                CurrentEntities.LoadFrom(brListeQte.Value);
            }

            CheckBusinessResult(brListeQte);
            e.Success = brListeQte.IsSuccess;
        }

        public override void OnInitialized()
        {
            base.OnInitialized();

            // The dossier and the year must be set before loading, because the load and every
            // provider call read them.
            DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

            ExerciceId = InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;

            ExerciceCodeAlpha = InstanceFor<ContextDossierCourant>().CodeAlphaExerciceParDefaut;

            Manager.LoadExecutedDefault(this);
        }

        #endregion

        /// <summary>
        /// Methode pour annuler les créations et modifications
        /// </summary>
        protected override void CancelEditInternal()
        {
            //On récupère les codes des quantités modifiées/ajoutées pour recharger leurs valeurs modifiées
            List<Quantite> listeQteModif = new List<Quantite>();
            //On récupère toutes les quantités créées auxquelles on ajoute celle en cours de modification
            List<Quantite> listeQteAjout = AddedEntities.ToList();
            // The line still being typed is not yet among AddedEntities, so it is added by hand.
            // Its code may already exist on the server through automatic lookup creation.
            if (CurrentItems.CurrentItem.IsAdded || CurrentItems.CurrentItem.IsAdding)
            {
                listeQteAjout.Add(CurrentItems.CurrentItem.UpdatingEntity);
            }
            foreach (Quantite qteAjoutee in listeQteAjout)
            {
                // Only quantities that the provider already finds by code are collected. Lines
                // that exist only on screen need no server clean-up.
                BusinessResult<Quantite> brQte = InstanceFor<QuantiteDataProvider>().ChargerQuantiteParCode(DossierId, ExerciceId, qteAjoutee.Code);
                if (CheckBusinessResult(brQte) && brQte.Value != null)
                {
                    listeQteModif.Add(brQte.Value);
                }
            }
            if (listeQteModif.Count > 0)
            {
                List<Guid> codesQte = listeQteModif.Select(x => x.Id).ToList();
                // Sends the found Ids as deletions, without carry-over, to remove records created
                // while the edit was open. This must run before the base cancel drops the
                // on-screen state.
                var brReset = ServiceProviderHelper<IQuantiteService>.Instance.EnregistrerListeQuantite(DossierId, ExerciceId,
                    new List<Quantite>(), new List<Quantite>(), codesQte, false);
                CheckBusinessResult(brReset);
                if (brReset.IsSuccess)
                {
                    InstanceFor<QuantiteDataProvider>().InvaliderCache();
                }
            }
            base.CancelEditInternal();
        }
        #region Propriétés

        /// <summary>
        /// Class Libelle de l'exercice
        /// </summary>
        public string ExerciceCodeAlpha
        {
            get { return GetValue(ExerciceCodeAlphaProperty); }
            set { SetValue(ExerciceCodeAlphaProperty, value); }
        }

        /// <summary>
        /// Class DossierId
        /// </summary>
        public Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Class ExerciceId
        /// </summary>
        public Guid ExerciceId
        {
            get { return GetValue(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }

        /// <summary>
        /// Class Titre du formulaire
        /// </summary>
        [DependOn("ExerciceCodeAlpha")]
        public string TitreFormulaire
        {
            // The title depends on ExerciceCodeAlpha and is refreshed when that value changes.
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamQuantiteForm.FormTitle", ExerciceCodeAlpha); }
        }
        #endregion
        /// <summary>
        /// Gère la question concernant la lignée de la quantité modifié lors de la sur l'exercice N-1 de l'exercice en cours
        /// </summary>
        private BusinessResult<bool> VerifierReportN1()
        {
            BusinessResult<bool> brSortie = new BusinessResult<bool>();

            //Charger l'exercice N-1
            BusinessResult<Exercice> brPremierExerciceOuvert = null;
            BusinessResult<Exercice> brExerciceN1 = null;

            brPremierExerciceOuvert = InstanceFor<ExerciceDataProvider>().ChargerPremierExerciceOuvert(DossierId);
            brSortie.Merge(brPremierExerciceOuvert);

            if (brSortie.IsSuccess)
            {
                brExerciceN1 = InstanceFor<ExerciceDataProvider>().ChargerDernierExerciceOuvert(DossierId);
                brSortie.Merge(brExerciceN1);
            }

            //Si charger l'exercice en base de donnée reste InNull
            if (brSortie.IsSuccess && brPremierExerciceOuvert.Value != null && brExerciceN1.Value != null)
            {
                //Si il s'agit du premier exercice ouvert
                if (brPremierExerciceOuvert.Value.Id.Equals(ExerciceId))
                {
                    //Si nous ne sommes pas sur l'exercice N-1
                    if (brExerciceN1.Value.Id.Equals(ExerciceId) == false)
                    {
                        string messageSuppr = string.Empty;
                        // When quantities are being deleted, their codes are joined and added to
                        // the question, so the user sees which codes the carry-over affects.
                        if (DeletedEntities.IsEmpty() == false)
                        {
                            string listeCodeSuppr = string.Join(", ", DeletedEntities.Select(x => x.Code).ToArray());
                            messageSuppr = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamQuantiteForm.EnregistrerQuestionReportN1Suite", listeCodeSuppr);
                        }

                        string message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamQuantiteForm.EnregistrerQuestionReportN1", messageSuppr);

                        //Demande à l'utilisateur la valeur du reportée
                        brSortie.Value = (Lanlavik.Windows.DialogBox.ShowMessage(message, System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes);
                    }
                }
            }

            return brSortie;
        }

        /// <summary>
        /// Enregistrement de l'interop vers l'étalon
        /// </summary>
        /// <returns>Resultat métier</returns>
        public BusinessResult EnregistrerQteEtalonInterop()
        {
            BusinessResult brSortie = new BusinessResult();

            //Si nous sommes en étalon et que le Module à était sauvegarder
            if (EstModificationFaite && InstanceFor<ContextDossierCourant>().EstDossierEtalon)
            {
                string CodeDossier = InstanceFor<ContextDossierCourant>().DossierCourant.Code;

                //Récupérer la liste des quantités à traiter
                List<QuantiteView> ListeQteInterop = CurrentItems.Where(qte => qte.NumeroQuantite.HasValue).GroupBy(qte => qte.NumeroQuantite).Select(qte => qte.First()).ToList();

                if (ListeQteInterop.IsNullOrEmpty() == false)
                {
                    //Création du conteneur d'interop
                    QteEtalonInteropContainer icQteEtalon = new QteEtalonInteropContainer();
                    icQteEtalon.ListeQteEtalonInterop = new List<QteEtalonInterop>();
                    icQteEtalon.Socie = CodeDossier;

                    //Tri une dernière fois la liste pour être sûr de l'ordre
                    ListeQteInterop = ListeQteInterop.OrderBy(q => q.NumeroQuantite).ToList();

                    int IndexQte = 0;

                    // Emits exactly 20 interop rows, for slots 1 to 20, so the container always
                    // has a fixed length. Slots with no matching quantity number get an empty row
                    // with format 0 and not entered.
                    for (int i = 1; i < 21; i++)
                    {
                        // IndexQte walks the sorted list in step with the slot counter and only
                        // moves on when a slot is matched. A quantity numbered outside 1 to 20, or
                        // a slot already passed, is never reached, and every later quantity is
                        // then skipped as well.
                        if (IndexQte <= ListeQteInterop.Count() - 1)
                        {
                            if (ListeQteInterop[IndexQte].NumeroQuantite.HasValue)
                            {
                                // The slot number is compared with the numeric value of
                                // NumeroQuantite. Example: a quantity numbered 3 fills slot i = 3
                                // and is sent with NrLig 2.
                                if (i == ListeQteInterop[IndexQte].NumeroQuantite.Value.GetNumericValue())
                                {
                                    icQteEtalon.ListeQteEtalonInterop.Add(new QteEtalonInterop
                                    {
                                        NrLig = (i - 1),
                                        Libelle = ListeQteInterop[IndexQte].Libelle,
                                        Unite = ListeQteInterop[IndexQte].UniteCode,
                                        Format = Convert.ToDouble(ListeQteInterop[IndexQte].Format, CultureInfo.InvariantCulture),
                                        EstSaisie = ListeQteInterop[IndexQte].EstCumulable == true ? 1 : 0
                                    });
                                    IndexQte += 1;
                                    continue;
                                }
                            }
                        }

                        icQteEtalon.ListeQteEtalonInterop.Add(new QteEtalonInterop
                        {
                            NrLig = (i - 1),
                            Libelle = string.Empty,
                            Unite = string.Empty,
                            Format = 0,
                            EstSaisie = 0
                        });
                    }

                    //Interop
                    using (AnalytiqueServiceInteropSender interopSender = new AnalytiqueServiceInteropSender())
                    {
                        brSortie.Merge(interopSender.EnregistrerQteEtalon(icQteEtalon));
                    }
                }
            }
            return brSortie;
        }
        #endregion
    }
}
