using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Rights;


namespace Lanlavik.Compta.ComptaGenerale.Editions.TVAs
{
    /// <summary>        
    /// Vue éditable des critères
    /// </summary>        
    /// <remarks>
    /// Définition des propriétés :
    /// 
    ///PROPRIETES ENTITE
    /// EstANouveauExclu type='bool?'
    /// EstEditionDetaillee type='bool?'
    /// ExerciceDeclTVAId type='Guid'
    /// ListeIdTVA type='ObservableListPrimitive' itemType='Guid'
    /// 
    ///PROPRIETES VUES
    /// EstTousSelectionne type='bool' alias='estTousSelectionne' defaultValue ='true' mandatory
    /// SelectionCodeTVARightType type='RightType' dependOn={'EstTousSelectionne' }
    /// </remarks>
    public class CriteresEditionTVAView : CriteresEditionBaseView<CriteresEditionTVA>
    {
        #region Descripteurs de propriétés

        /// <summary>
        /// Descripteur de la propriété EstTousSelectionne
        /// </summary>
        public static readonly ViewValueProperty<CriteresEditionTVA, CriteresEditionTVAView, bool> EstTousSelectionneProperty =
            new ViewValueProperty<CriteresEditionTVA, CriteresEditionTVAView, bool>("EstTousSelectionne", true, ViewPropertyOptions.None);

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CriteresEditionTVA, CriteresEditionTVAView> CriteresEditionTVAViewInstance =
            new EntityInstanceProperty<CriteresEditionTVA, CriteresEditionTVAView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresEditionTVA, CriteresEditionTVAView, bool?> EstANouveauExcluProperty =
            new EntityValueProperty<CriteresEditionTVA, CriteresEditionTVAView, bool?>("EstANouveauExclu");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresEditionTVA, CriteresEditionTVAView, bool?> EstEditionDetailleeProperty =
            new EntityValueProperty<CriteresEditionTVA, CriteresEditionTVAView, bool?>("EstEditionDetaillee");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresEditionTVA, CriteresEditionTVAView, Guid> ExerciceDeclTVAIdProperty =
            new EntityValueProperty<CriteresEditionTVA, CriteresEditionTVAView, Guid>("ExerciceDeclTVAId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<CriteresEditionTVA, CriteresEditionTVAView, Guid> ListeIdTVAProperty =
            new EntityListPrimitiveProperty<CriteresEditionTVA, CriteresEditionTVAView, Guid>("ListeIdTVA");

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        public CriteresEditionTVAView()
        {
            // Demande de synchronisation pour la propriété EstTousSelectionne
            EstTousSelectionneProperty.Changed +=
                new EventHandler<UpdatablePropertyChangedEventArgs<CriteresEditionTVA, CriteresEditionTVAView, bool>>(EstTousSelectionneProperty_Changed);
            
        }

        #endregion

        #region Validation des Critères

        /// <summary>
        /// Valide qu'au moins un code TVA a été sélectionné lorsque « tous » n'est pas coché
        /// </summary>
        protected override bool ValidateInternal(CultureInfo cultureInfo)
        {
            if (!EstTousSelectionne && ListeIdTVA != null && ListeIdTVA.Count == 0)
            {
                Violations.Add(BusinessErrorKindsCompta.TVA.AucunCodeTVASelectionne,
                                        ComptaGenerale.TVAs.TVAErrorsCodes.AucunCodeTVASelectionne);
                return false;
            }
            return base.ValidateInternal(cultureInfo);
        }

        #endregion

        #region Property EstTousSelectionne

       
        
        /// <summary>
        /// Sélectionner tous les codes TVA
        /// </summary>
        public bool EstTousSelectionne
        {
            get { return GetValue(EstTousSelectionneProperty); }
            set { SetValue(EstTousSelectionneProperty, value); }
        }

        #endregion

        #region Evenements
        /// <summary>
        /// Lorsqu'on coche la case "Tous"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EstTousSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresEditionTVA, CriteresEditionTVAView, bool> e)
        {
            if (e.CurrentValue)
            {
                //on vide la liste des codes TVA
                if (ListeIdTVA != null)
                {
                    ListeIdTVA.Clear();
                    // Nécessaire car c'est la vue qui est liée.
                    UpdatingEntity.ListeIdTVA.Clear();
                    //on vide la sélection
                    CodeTVALookupHelper.SelectedKeys.Clear();
                }
            }
            else
            {
                CodeTVALookupHelper.ShowDialog();

                ListeIdTVA.AddRange(CodeTVALookupHelper.SelectedKeys as IList<Guid>);
            }
        }

        /// <summary>
        /// On lie le code TVA selectionné au droit de sélection
        /// </summary>
        [DependOn("EstTousSelectionne")]
        public RightType SelectionCodeTVARightType
        {
            get
            {
                if (EstTousSelectionne)
                    return RightType.ReadOnly;
                else
                    return RightType.Update;
            }
        }
        #endregion

        #region CodeTVALookupHelper
        // CodeTVALookupHelper est créé à la demande dans le getter, afin de ne pas charger
        // l'assembly UILookup à l'initialisation de l'assembly
        private LookupHelper _codeTVALookupHelper;

        /// <summary>
        /// Lookup des codes TVA
        /// </summary>
        public LookupHelper CodeTVALookupHelper
        {
            get
            {
                if (_codeTVALookupHelper == null)
                {
                    // Création du lookup helper uniquement avec le minimum d'informations
                    _codeTVALookupHelper = LookupHelper.CreateHelper();
                    _codeTVALookupHelper.KindId = "CO.TVA.CodeTVAButtonWithTextLookupKind";
                    _codeTVALookupHelper.IsMultiSelection = true;
                    
                    // Abonnement à l'événement Initialize justifié spécifiquement à cause du passage des paramètres
                    CodeTVALookupModule.LookupEvents[_codeTVALookupHelper].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CodeTVALookupParams>>(CodeTVALookupModule_Initialize);                    
                }
                return _codeTVALookupHelper;
            }
        }

        /// <summary>
        /// Initialisation du lookup via les paramètres
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CodeTVALookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.ExerciceId = ExerciceDeclTVAId;
        }
        #endregion CodeTVALookupHelper

        #region Propriétés de l'entité

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstANouveauExclu
        {
            get { return GetValue<bool?>(EstANouveauExcluProperty); }
            set { SetValue<bool?>(EstANouveauExcluProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstEditionDetaillee
        {
            get { return GetValue<bool?>(EstEditionDetailleeProperty); }
            set { SetValue<bool?>(EstEditionDetailleeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceDeclTVAId
        {
            get { return GetValue<Guid>(ExerciceDeclTVAIdProperty); }
            set { SetValue<Guid>(ExerciceDeclTVAIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<Guid> ListeIdTVA
        {
            get { return GetValue<IList<Guid>>(ListeIdTVAProperty); }
            set { SetValue<IList<Guid>>(ListeIdTVAProperty, value); }
        }

        #endregion
    }
}
