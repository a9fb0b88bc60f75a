using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
    public class DelettrageUIView : EntityViewBase<DelettrageUI>
    {
        
        #region Properties
        
        /// <summary>
        ///  Charger le Delettrage avec une liste de compte à Délettrer
        /// </summary>
        public static readonly ViewValueProperty<DelettrageUIView, bool> EstAffecteListeCompteProperty = new ViewValueProperty<DelettrageUIView, bool>(@"EstAffecteListeCompte", ViewPropertyOptions.NeedEdit);
        
        /// <summary>
        ///  Savoir si une opérration de délettrage est en cours
        /// </summary>
        public static readonly ViewValueProperty<DelettrageUIView, bool> EstDelettrageEnCoursProperty = new ViewValueProperty<DelettrageUIView, bool>(@"EstDelettrageEnCours");
        
        /// <summary>
        ///  Identité de l'entité [DelettrageUIView <see cref="DelettrageUIView"/>]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DelettrageUI, DelettrageUIView> DelettrageUIViewInstance = new EntityInstanceProperty<DelettrageUI, DelettrageUIView>();
        
        /// <summary>
        ///  Liste des comptes utilisés pour le delettrage
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DelettrageUI, DelettrageUIView, CompteLettrageUI, CompteLettrageUIView> ListeCompteSelectionnesProperty = new EntityListProperty<DelettrageUI, DelettrageUIView, CompteLettrageUI, CompteLettrageUIView>("ListeCompteSelectionnes");
        
        /// <summary>
        ///  Permet de récuperer un CritereDelettrage
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<DelettrageUI, DelettrageUIView, CritereDelettrage, CritereDelettrageView> CritereDelettrageProperty = new EntityReferenceProperty<DelettrageUI, DelettrageUIView, CritereDelettrage, CritereDelettrageView>("CritereDelettrage");
        
        /// <summary>
        ///  Clé d'ouverture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DelettrageUI, DelettrageUIView, System.Guid> KeyProperty = new EntityValueProperty<DelettrageUI, DelettrageUIView, System.Guid>("Key");
        
        #endregion
        #region Methods
        static DelettrageUIView()
        {
            DelettrageUIViewInstance.Validating += DelettrageUIViewInstance_Validating;
            ListeCompteSelectionnesProperty.DeleteRequestMessage += ListeCompteSelectionnesProperty_DeleteRequestMessage;
        }
        
        private static void DelettrageUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DelettrageUI, DelettrageUIView> e)
        {
            e.BusinessResult.Merge(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules.DelettrageUIRules.VerifierDelettrageAutoUi(e.EntityView.UpdatingEntity));
            e.BusinessResult.Merge(e.EntityView.VerifierSelectionComptes());
        }
        
        private static void ListeCompteSelectionnesProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<CompteLettrageUIView> e)
        {
            e.Message = null;
        }
        
        /// <summary>
         /// Charger le Delettrage avec une liste de compte à Délettrer
         /// </summary>
        public bool EstAffecteListeCompte
        {
            get
            {
                return this.GetValue(EstAffecteListeCompteProperty);
            }
            
            set
            {
                this.SetValue(EstAffecteListeCompteProperty, value);
            }
        }
        
        /// <summary>
         /// Savoir si une opérration de délettrage est en cours
         /// </summary>
        public bool EstDelettrageEnCours
        {
            get
            {
                return this.GetValue(EstDelettrageEnCoursProperty);
            }
            
            set
            {
                this.SetValue(EstDelettrageEnCoursProperty, value);
            }
        }
        
        /// <summary>
         /// Permet de savoir si un travail est en cours ou non
         /// </summary>
        [DependOn("EstDelettrageEnCours")]
        public Lanlavik.Rights.RightType ProgressionDelettrageRightType
        {
            get
            {
                if (!EstDelettrageEnCours)
                {
                    return Lanlavik.Rights.RightType.Hidden;
                }
				else
				{
					return Lanlavik.Rights.RightType.ReadOnly;
				}
            }
        }
        
        /// <summary>
        ///  Permet d'affecter une liste de compte lettrable au délettrage
        /// </summary>
        public void AffecterListeCompte(List<CompteLettrageUI> listeCompte)
        {
            ((OwnedEditableObjectBase)this).BeginEdit();
            this.EstAffecteListeCompte = false;
            this.ListeCompteSelectionnes.UnselectAll();
            this.Entity.ListeCompteSelectionnes.Clear();
            this.Entity.ListeCompteSelectionnes.AddRange(listeCompte);
            this.ListeCompteSelectionnes.Refresh();
            this.EstAffecteListeCompte = true;
        }
        
        /// <summary>
        /// Vérifie que j'ai plus d'une compte selectionné
        /// </summary>
        public BusinessResult VerifierSelectionComptes()
        {
            BusinessResult br = new BusinessResult();
            if (ListeCompteSelectionnes.SelectedItems.Count == 0)
            {
                br.AddError<ListView<CompteLettrageUIView>>(() => this.ListeCompteSelectionnes, global::Lanlavik.Compta.Common.BusinessErrorKindsCompta.Lettrage.SelectionnerUnCompte, LettrageErrorsCodes.SelectionnerUnCompteDelettrage);
            }
            return br;
        }
        /// <summary>
        /// Liste des comptes utilisés pour le delettrage
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<CompteLettrageUIView> ListeCompteSelectionnes
        {
            get
            {
                return this.GetValue(ListeCompteSelectionnesProperty);
            }
        }
        /// <summary>
        /// Permet de récuperer un CritereDelettrage
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CritereDelettrageView CritereDelettrage
        {
            get
            {
                return this.GetValue(CritereDelettrageProperty);
            }
        }
        /// <summary>
        /// Clé d'ouverture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            get
            {
                return this.GetValue(KeyProperty);
            }
            
            set
            {
                this.SetValue(KeyProperty, value);
            }
        }
        #endregion
    }
}
