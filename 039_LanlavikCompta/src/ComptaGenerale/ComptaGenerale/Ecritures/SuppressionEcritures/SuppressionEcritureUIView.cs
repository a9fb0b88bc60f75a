using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcritures
{
    /// <summary>
    /// Vue associée à l'entité UI de suppression des écritures
    /// </summary>
    public class SuppressionEcritureUIView : EntityViewBase<SuppressionEcritureUI>
    {
        #region champs privés

        /// <summary>
        /// Aide à la saisie de journaux
        /// </summary>
        private LookupHelper _lookupHelperJournal;

        #endregion
        #region Commandes

        /// <summary>
        ///  Champ représentant la commande de déclenchement de l’aide à la saisie des selections des journaux
        /// </summary>
        public static readonly ViewCommandProperty<SuppressionEcritureUIView> SelectionJournauxCommandProperty = new ViewCommandProperty<SuppressionEcritureUIView>("SelectionJournauxCommand", SelectionJournauxCommandProperty_Execute);

        #endregion

        #region Descripteurs de propriétés

        /// <summary>
        /// Descripteur de l'instance de l'entité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<SuppressionEcritureUI, SuppressionEcritureUIView> SuppressionEcritureUIViewInstance = new EntityInstanceProperty<SuppressionEcritureUI, SuppressionEcritureUIView>();

        /// <summary>
        /// Descripteur du type de sélection des journaux
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, TypeSelectionJournauxSituation> TypeSelectionJournauxProperty = new EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, TypeSelectionJournauxSituation>("TypeSelectionJournaux");

        /// <summary>
        /// Descripteur de la liste des identifiants de journaux
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<SuppressionEcritureUI, SuppressionEcritureUIView, Guid> ListJournalIdProperty = new EntityListPrimitiveProperty<SuppressionEcritureUI, SuppressionEcritureUIView, Guid>("ListJournalId");

        /// <summary>
        /// Descripteur de la date de début d'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?> DateDebutEcritureProperty = new EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?>("DateDebutEcriture");

        /// <summary>
        /// Descripteur de la date de fin d'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?> DateFinEcritureProperty = new EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?>("DateFinEcriture");

        /// <summary>
        /// Descripteur de la date de début de création d'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?> DateDebutCreationEcritureProperty = new EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?>("DateDebutCreationEcriture");

        /// <summary>
        /// Descripteur de la date de fin de création d'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?> DateFinCreationEcritureProperty = new EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?>("DateFinCreationEcriture");

        /// <summary>
        /// Descripteur de la provenance
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, ProvenanceEcriture> ProvenanceProperty = new EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, ProvenanceEcriture>("Provenance");

        /// <summary>
        /// Descripteur de l'identifiant du dossier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, Guid> DossierIdProperty = new EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, Guid>("DossierId");

        /// <summary>
        /// Descripteur de l'identifiant de l'exercice
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, Guid> ExerciceIdProperty = new EntityValueProperty<SuppressionEcritureUI, SuppressionEcritureUIView, Guid>("ExerciceId");

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public SuppressionEcritureUIView()
        {
            DateDebutEcritureProperty.Changing += DateDebutEcritureProperty_Changing;
            DateFinEcritureProperty.Changing += DateFinEcritureProperty_Changing;
            TypeSelectionJournauxProperty.Changed += TypeSelectionJournauxProperty_Changed;

            InitialiserLookupHelperJournal();

            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.JournalLookupModule.LookupEvents[LookupHelperJournal].Initialize += SuppressionEcritureUIView_JournalLookupInitialize;

            ProvenanceEcritureLookupModule.LookupEvents[ProvenanceProperty].Initialize += SuppressionEcritureUIView_ProvenanceEcritureLookupInitialize;
        }

        #endregion

        #region evenement

        /// <summary>
        /// Evenement de controle de présence dans la date début d'écriture de suppression
        /// </summary>
        /// <param name="sender">émetteur</param>
        /// <param name="e">paramètres de l’événement</param>
        private void DateDebutEcritureProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?> e)
        {
            CheckBusinessResult(SuppressionEcritureUIRules.ControlerPresenceDateEcriture(e.ProposedValue));
        }

        /// <summary>
        /// Evenement de controle de présence dans la date fin d'écriture de suppression
        /// </summary>
        /// <param name="sender">émetteur</param>
        /// <param name="e">paramètres de l’événement</param>
        private void DateFinEcritureProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<SuppressionEcritureUI, SuppressionEcritureUIView, DateTime?> e)
        {
            CheckBusinessResult(SuppressionEcritureUIRules.ControlerPresenceDateEcriture(e.ProposedValue));
        }

        /// <summary>
        /// Evenement de changement de type de selection
        /// </summary>
        /// <param name="sender">émetteur</param>
        /// <param name="e">paramètres de l’événement</param>
        private void TypeSelectionJournauxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SuppressionEcritureUI, SuppressionEcritureUIView, TypeSelectionJournauxSituation> e)
        {
            ViderListeJournauxSelectionnes();

            if (e.CurrentValue == TypeSelectionJournauxSituation.Personnalisee)
            {
                SelectionJournauxCommand.Execute(null);
            }
        }

        /// <summary>
        /// Méthode qui va atchée au lookup journal
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">événement</param>
        private void SuppressionEcritureUIView_JournalLookupInitialize(object sender, InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.JournalLookupParams> e)
        {
            if (!DossierId.IsNullOrEmpty() && !ExerciceId.IsNullOrEmpty())
            {
                e.Params.Filtres.DossierId = DossierId;
                e.Params.Filtres.ExerciceId = ExerciceId;
            }
        }

        /// <summary>
        /// Méthode qui va atchée au lookup provenance
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">événement</param>
        private void SuppressionEcritureUIView_ProvenanceEcritureLookupInitialize(object sender, InitializeLookupModuleEventArgs<ProvenanceEcritureLookupParams> e)
        {
            // Supprimer les options de clôture de la liste des provenances
            List<ProvenanceEcriture> listeProvenanceExclue = new List<ProvenanceEcriture>();
            listeProvenanceExclue.Add(ProvenanceEcriture.ClotureOrdinaire);
            listeProvenanceExclue.Add(ProvenanceEcriture.ClotureModificative);
            listeProvenanceExclue.Add(ProvenanceEcriture.ClotureDefinitive);
            e.Params.ListeProvenanceExclue = listeProvenanceExclue;
        }

        #endregion

        #region méthodes publiques

        /// <summary>
        /// Méthode qui permet de vider le selecteur de journaux
        /// </summary>
        public void ViderListeJournauxSelectionnes()
        {
            if (ListJournalId != null)
            {
                ListJournalId.Clear();
            }

            if (LookupHelperJournal != null &&
                LookupHelperJournal.SelectedKeys != null)
            {
                LookupHelperJournal.SelectedKeys.Clear();
            }
        }

        #endregion

        #region pour les lookupHelpers

        /// <summary>
        /// Aide à la saisie des journaux
        /// </summary>
        public LookupHelper LookupHelperJournal
        {
            get { return _lookupHelperJournal; }
        }

        /// <summary>
        /// Méthode permettant d'initialiser le lookup helper journal.
        /// </summary>
        protected void InitialiserLookupHelperJournal()
        {
            _lookupHelperJournal = LookupHelper.CreateHelper();
            _lookupHelperJournal.KindId = "CO.Journaux.JournalLookupKind";
            _lookupHelperJournal.IsMultiSelection = true;
        }

        #endregion

        #region pour les commandes

        /// <summary>
        /// Commande de SelectionJournaux.
        /// </summary>
        public ViewCommand SelectionJournauxCommand
        {
            get { return GetValue(SelectionJournauxCommandProperty); }
        }

        /// <summary>
        /// Méthode d'exécution de la commande SelectionJournauxCommand.
        /// </summary>
        /// <param name="sender">L'objet envoyant l'évènement.</param>
        /// <param name="e">Les arguments de l'évènement.</param>
        private static void SelectionJournauxCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SuppressionEcritureUIView> e)
        {
            if (e.EntityView.ListJournalId != null &&
                e.EntityView.LookupHelperJournal.ShowDialog() == DialogResult.OK)
            {
                if (e.EntityView.LookupHelperJournal.SelectedKeys.Count > 0)
                {
                    e.EntityView.ListJournalId = (List<System.Guid>)e.EntityView.LookupHelperJournal.SelectedKeys;
                }
                else
                {
                    e.EntityView.ViderListeJournauxSelectionnes();
                }
            }
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Type de sélection des journaux
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeSelectionJournauxSituation TypeSelectionJournaux
        {
            get { return GetValue<TypeSelectionJournauxSituation>(TypeSelectionJournauxProperty); }
            set { SetValue<TypeSelectionJournauxSituation>(TypeSelectionJournauxProperty, value); }
        }

        /// <summary>
        /// Liste des identifiants de journaux sélectionnés
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<Guid> ListJournalId
        {
            get { return GetValue<IList<Guid>>(ListJournalIdProperty); }
            set { SetValue<IList<Guid>>(ListJournalIdProperty, value); }
        }

        /// <summary>
        /// Date de début d'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebutEcriture
        {
            get { return GetValue<DateTime?>(DateDebutEcritureProperty); }
            set { SetValue<DateTime?>(DateDebutEcritureProperty, value); }
        }

        /// <summary>
        /// Date de fin d'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFinEcriture
        {
            get { return GetValue<DateTime?>(DateFinEcritureProperty); }
            set { SetValue<DateTime?>(DateFinEcritureProperty, value); }
        }

        /// <summary>
        /// Date de début de création d'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebutCreationEcriture
        {
            get { return GetValue<DateTime?>(DateDebutCreationEcritureProperty); }
            set { SetValue<DateTime?>(DateDebutCreationEcritureProperty, value); }
        }

        /// <summary>
        /// Date de fin de création d'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFinCreationEcriture
        {
            get { return GetValue<DateTime?>(DateFinCreationEcritureProperty); }
            set { SetValue<DateTime?>(DateFinCreationEcritureProperty, value); }
        }

        /// <summary>
        /// Provenance des écritures
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProvenanceEcriture Provenance
        {
            get { return GetValue<ProvenanceEcriture>(ProvenanceProperty); }
            set { SetValue<ProvenanceEcriture>(ProvenanceProperty, value); }
        }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceId
        {
            get { return GetValue<Guid>(ExerciceIdProperty); }
            set { SetValue<Guid>(ExerciceIdProperty, value); }
        }

        #endregion

    }
}
