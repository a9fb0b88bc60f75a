namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using System;
    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.CreationExerciceAnterieur;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules;
    using Lanlavik.Data;
    using Lanlavik.Data.PropertyDescription;
    using Lanlavik.Diagnostics;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;

    /// <summary>
    /// Représente le module permettant de gérer l'assistant de créatino d'un exercice antérieur.
    /// </summary>
    public class CreationExerciceAnterieurModule : UIItemModule<CreationExerciceAnterieurUI, CreationExerciceAnterieurUIView>, IContexteInitialiseur<ContexteCreationExerciceAnterieur>
    {
        #region Données d'instances

        private bool _testUiFormProxy;

        #endregion // Données d'instances

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe CreationExerciceAnterieurModule.
        /// </summary>
        public CreationExerciceAnterieurModule()
        {
            // Save is wired in the constructor, so every save of this module's manager creates the
            // prior year on the server; there is no separate confirm step here.
            Manager.SaveExecuted += this.Manager_SaveExecuted;
            // The handler is attached to a shared view instance, not to this module, so each new
            // module adds one more subscriber to that instance.
            CreationExerciceAnterieurUIView.CreationExerciceAnterieurUIViewInstance.SetDefaultValues += this.CreationExerciceAnterieurUIViewInstance_SetDefaultValues;
        }

        #endregion // Constructeurs

        #region Propriétés d'instance

        /// <summary>
        /// Obtient ou positionne l'exercice courant.
        /// </summary>
        private Exercice ExerciceCourant { get; set; }

        #endregion Propriétés d'instance

        #region Méthodes privées

        /// <summary>
        /// Déclenché après l'attribution de valeurs par défaut à l'instance demandée.
        /// </summary>
        /// <param name="sender">Object depuis lequel est appelé l'événement.</param>
        /// <param name="e">Attribut de type <see cref="EntityInstancePropertySetDefaultValuesEventArgs"/>.</param>
        private void CreationExerciceAnterieurUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CreationExerciceAnterieurUI, CreationExerciceAnterieurUIView> e)
        {
            // When no context was given, the new entity keeps its view defaults and the
            // previous-year lookup is skipped entirely.
            if (ExerciceCourant != null)
            {
                // Récupération des paramètres GC de l'exercice antérieur existant
                Lanlavik.Data.BusinessResult<Exercice> resultExercicePrecedent = ExerciceServiceManager.DonnerExercicePrecedentGI(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, ExerciceCourant.DtDeb);
                // A failed lookup is reported by CheckBusinessResult and the entity stays
                // unfilled, but it is still marked recordable below.
                if (CheckBusinessResult(resultExercicePrecedent))
                {
                    // Fills the wizard entity from both the current year and the year found just
                    // before its start date.
                    ExerciceUITransformation.ExerciceVersCreationExerciceAnterieurUI(ExerciceCourant, resultExercicePrecedent.Value, e.NewEntity);                    
                }            
            }
            // Set unconditionally, so the new item can be recorded whether or not defaults were
            // loaded.
            e.IsRecordable = true;
        }

        /// <summary>
        /// Evenement executé a l'enregistrement du manager
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement.</param>
        /// <param name="e">Paramètres de l'événement.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The wait status is shown here and is not hidden in this method.
            Lanlavik.Wait.ShowWaitStatus();
            // Création exercice antérieur
            Lanlavik.Data.BusinessResult<Exercice> result = ExerciceServiceManager.CreerExerciceAnterieur(this.CurrentItem.ExerciceAnterieur.DossierId, this.CurrentItem.ExerciceN.Entity, this.CurrentItem.ExerciceAnterieur.UpdatingEntity);

            // Si on a crée l'exo antérieur et qu'on a recalculer les codes et id, maj des entités pour éviter le rechargement depuis le serveur
            if (result.IsSuccess && result.Value != null)
            {
                // Copies the server-assigned code and id into the local entity so the created year
                // can be used without reloading it.
                this.CurrentItem.ExerciceAnterieur.Entity.Code = result.Value.Code;
                this.CurrentItem.ExerciceAnterieur.Entity.Id = result.Value.Id;
            }

            // Reported before the violations are shown; warnings alone still count as a successful
            // save.
            e.Success = result.IsSuccess;

            if (result.IsSuccess)
            {
                // S'il y a des violations on les affiches dans un messageBox
                if (result.HasViolations(BusinessViolationLevel.Warning))
                {
                    // On success only warnings are shown, as one message box listing all violation
                    // messages.
                    Lanlavik.Windows.DialogBox.Warning(result.GetAllViolationMessages());
                }
            }
            else
            {
                // S'il y a des exceptions métier on les affiches dans des messages d'erreur
                CheckBusinessResult(result);
            }
        }

        #endregion // Méthodes privées

        #region IContexteInitialiseur<ContexteCreationExerciceAnterieur> Membres

        /// <summary>
        /// Methode permettant d'initialiser le <see cref="CreationExerciceAnterieurModule"/>
        /// via son contexte d'execution.
        /// </summary>
        /// <param name="contexte">le contexte.</param>
        public void InitialiserContexte(ContexteCreationExerciceAnterieur contexte)
        {
            // A null context leaves ExerciceCourant as it was, so default values fall back to the
            // view's own.
            if (contexte != null)
            {
                this.ExerciceCourant = contexte.Parametre;
            }
            // Add triggers SetDefaultValues, which reads ExerciceCourant, so the current year must
            // be set before this call.
            try
            {
                this.Manager.Add();
            }
            finally
            {
                CreationExerciceAnterieurUIView.CreationExerciceAnterieurUIViewInstance.SetDefaultValues -= this.CreationExerciceAnterieurUIViewInstance_SetDefaultValues;
            }
        }

        /// <summary>
        /// Permet de savoir si nous utilisons le mode test du module.
        /// </summary>
        public bool TestUiFormProxy
        {
            // Plain stored flag; nothing in this class reads it.
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }

        #endregion // IContexteInitialiseur<ContexteCreationExerciceAnterieur> Membres
    }
}
