using System;
using Lanlavik.Diagnostics;
using System.ComponentModel;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Runtime.CompilerServices;
using Lanlavik.ComponentModel;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
    ///<summary>      
    ///<para> 
    ///
	///ProprietesVersionProgTravailView 
	///</para>
	/// 
    ///</summary>        
    ///
    public class ProprietesVersionProgTravailView
        : Lanlavik.Windows.Data.EntityViewBase<ProprietesVersionProgTravail>
    {
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ProprietesVersionProgTravail>.ViewValueProperty<ProprietesVersionProgTravailView, System.Nullable<System.Guid>> FeuilleEnTeteSelectionneeIdProperty;
        
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ProprietesVersionProgTravail>.ViewValueProperty<ProprietesVersionProgTravailView, System.Nullable<System.Guid>> FeuillePiedPageSelectionneeIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView> ProprietesVersionProgTravailViewInstance;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.DateTime>> DateDebutClotureProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.DateTime>> DateFinClotureProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>> EstActifDispenseCommentaireProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>> EstActifGenerationAutoEcriProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>> EstActifTransfoPointImportantProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>> EstInterditAjoutDocumentProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>> EstInterditAjoutFeuilleProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>> EstInterditAjoutQuestionProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>> IdFonctionnelFeuilTrvEnTeteProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>> IdFonctionnelFeuilTrvPiedPageProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>> ProgRemplacementIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<int>> ProgTravailRemplacementDomaineIdProperty;
        
        static ProprietesVersionProgTravailView()
        {
            ProprietesVersionProgTravailView.FeuilleEnTeteSelectionneeIdProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ProprietesVersionProgTravail>.ViewValueProperty<ProprietesVersionProgTravailView, System.Nullable<System.Guid>>("FeuilleEnTeteSelectionneeId");
            ProprietesVersionProgTravailView.FeuillePiedPageSelectionneeIdProperty = new Lanlavik.Windows.Data.Internal.ViewBase<ProprietesVersionProgTravail>.ViewValueProperty<ProprietesVersionProgTravailView, System.Nullable<System.Guid>>("FeuillePiedPageSelectionneeId");
			ProprietesVersionProgTravailViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView>();
			DateDebutClotureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.DateTime>>("DateDebutCloture");
			DateFinClotureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.DateTime>>("DateFinCloture");
			EstActifDispenseCommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>>("EstActifDispenseCommentaire");
			EstActifGenerationAutoEcriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>>("EstActifGenerationAutoEcri");
			EstActifTransfoPointImportantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>>("EstActifTransfoPointImportant");
			EstInterditAjoutDocumentProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>>("EstInterditAjoutDocument");
			EstInterditAjoutFeuilleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>>("EstInterditAjoutFeuille");
			EstInterditAjoutQuestionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<bool>>("EstInterditAjoutQuestion");
			IdFonctionnelFeuilTrvEnTeteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>>("IdFonctionnelFeuilTrvEnTete");
			IdFonctionnelFeuilTrvPiedPageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>>("IdFonctionnelFeuilTrvPiedPage");
			ProgRemplacementIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>>("ProgRemplacementId");
			ProgTravailRemplacementDomaineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<int>>("ProgTravailRemplacementDomaineId");
        }
        
        public ProprietesVersionProgTravailView()
        {
            ProprietesVersionProgTravailViewInstance.Initialized += ProprietesVersionProgTravailViewInstance_Initialized;
        }
        
        private void ProprietesVersionProgTravailViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView> e)
        {
            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.Load)
            {
 				return;
			}
			if ((object.ReferenceEquals(((Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptorEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView>)(e)).EntityView, this) == false))
			{
 				return;
			}
			if ((this.IdFonctionnelFeuilTrvEnTete != null))
			{
 				if ((!Lanlavik.GuidHelper.IsNullOrEmpty(this.IdFonctionnelFeuilTrvEnTete.Value) && (this.feuilleTravailEnTeteSelectionnee != null)))
				{
 					((Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptorEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView>)(e)).EntityView.FeuilleEnTeteSelectionneeId = new System.Nullable<System.Guid>(this.feuilleTravailEnTeteSelectionnee.Id);
				}
			}
			if ((this.IdFonctionnelFeuilTrvPiedPage != null))
			{
 				if ((!Lanlavik.GuidHelper.IsNullOrEmpty(this.IdFonctionnelFeuilTrvPiedPage.Value) && (this.feuilleTravailPiedPageSelectionnee != null)))
				{
 					((Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptorEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView>)(e)).EntityView.FeuillePiedPageSelectionneeId = new System.Nullable<System.Guid>(this.feuilleTravailPiedPageSelectionnee.Id);
				}
			}
			ProprietesVersionProgTravailView.FeuilleEnTeteSelectionneeIdProperty.Changed -= FeuilleEnTeteSelectionneeIdPropertyChanged;
			ProprietesVersionProgTravailView.FeuillePiedPageSelectionneeIdProperty.Changed -= FeuillePiedPageSelectionneeIdPropertyChanged;
			ProprietesVersionProgTravailView.FeuilleEnTeteSelectionneeIdProperty.Changed += FeuilleEnTeteSelectionneeIdPropertyChanged;
			ProprietesVersionProgTravailView.FeuillePiedPageSelectionneeIdProperty.Changed += FeuillePiedPageSelectionneeIdPropertyChanged;
        }
        
        public System.Nullable<System.Guid> FeuilleEnTeteSelectionneeId
        {
            get
            {
                return base.GetValue<System.Nullable<System.Guid>>(ProprietesVersionProgTravailView.FeuilleEnTeteSelectionneeIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(ProprietesVersionProgTravailView.FeuilleEnTeteSelectionneeIdProperty, value);
            }
        }
        
        public System.Nullable<System.Guid> FeuillePiedPageSelectionneeId
        {
            get
            {
                return base.GetValue<System.Nullable<System.Guid>>(ProprietesVersionProgTravailView.FeuillePiedPageSelectionneeIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(ProprietesVersionProgTravailView.FeuillePiedPageSelectionneeIdProperty, value);
            }
        }
        
        private FeuilleTravail feuilleTravailPiedPageSelectionnee
        {
            get
            {
                if (this.IdFonctionnelFeuilTrvPiedPage.HasValue)
                {
                    return this.Module.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).IdFonctionnelToFeuilleTravail(this.IdFonctionnelFeuilTrvPiedPage.Value);
                }
                return null;
            }
        }
        
        private FeuilleTravail feuilleTravailEnTeteSelectionnee
        {
            get
            {
                if (this.IdFonctionnelFeuilTrvEnTete.HasValue)
                {
                    return this.Module.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).IdFonctionnelToFeuilleTravail(this.IdFonctionnelFeuilTrvEnTete.Value);
                }
                return null;
            }
        }
        
        [Lanlavik.Data.DependOn("FeuillePiedPageSelectionneeId")]
        public string feuilleTravailPiedPageSelectionneeLibelle
        {
            get
            {
                if ((this.feuilleTravailPiedPageSelectionnee != null))
                {
                    return this.feuilleTravailPiedPageSelectionnee.Libelle;
                }
                return null;
            }
        }

        [Lanlavik.Data.DependOnAttribute("FeuilleEnTeteSelectionneeId")]
        public string feuilleTravailEnTeteSelectionneeLibelle
        {
            get
            {
                if ((this.feuilleTravailEnTeteSelectionnee != null))
                {
                    return this.feuilleTravailEnTeteSelectionnee.Libelle;
                }
                return null;
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutCloture
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(ProprietesVersionProgTravailView.DateDebutClotureProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.DateTime>>(ProprietesVersionProgTravailView.DateDebutClotureProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFinCloture
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(ProprietesVersionProgTravailView.DateFinClotureProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.DateTime>>(ProprietesVersionProgTravailView.DateFinClotureProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifDispenseCommentaire
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstActifDispenseCommentaireProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstActifDispenseCommentaireProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifGenerationAutoEcri
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstActifGenerationAutoEcriProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstActifGenerationAutoEcriProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifTransfoPointImportant
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstActifTransfoPointImportantProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstActifTransfoPointImportantProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstInterditAjoutDocument
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstInterditAjoutDocumentProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstInterditAjoutDocumentProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstInterditAjoutFeuille
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstInterditAjoutFeuilleProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstInterditAjoutFeuilleProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstInterditAjoutQuestion
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstInterditAjoutQuestionProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(ProprietesVersionProgTravailView.EstInterditAjoutQuestionProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdFonctionnelFeuilTrvEnTete
        {
            get
            {
                return base.GetValue<System.Nullable<System.Guid>>(ProprietesVersionProgTravailView.IdFonctionnelFeuilTrvEnTeteProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(ProprietesVersionProgTravailView.IdFonctionnelFeuilTrvEnTeteProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdFonctionnelFeuilTrvPiedPage
        {
            get
            {
                return base.GetValue<System.Nullable<System.Guid>>(ProprietesVersionProgTravailView.IdFonctionnelFeuilTrvPiedPageProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(ProprietesVersionProgTravailView.IdFonctionnelFeuilTrvPiedPageProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> ProgRemplacementId
        {
            get
            {
                return base.GetValue<System.Nullable<System.Guid>>(ProprietesVersionProgTravailView.ProgRemplacementIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(ProprietesVersionProgTravailView.ProgRemplacementIdProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> ProgTravailRemplacementDomaineId
        {
            get
            {
                return base.GetValue<System.Nullable<int>>(ProprietesVersionProgTravailView.ProgTravailRemplacementDomaineIdProperty);
            }
            set
            {
                base.SetValue<System.Nullable<int>>(ProprietesVersionProgTravailView.ProgTravailRemplacementDomaineIdProperty, value);
            }
        }
        
		private void FeuillePiedPageSelectionneeIdPropertyChanged(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>> e)
        {
			if ((object.ReferenceEquals(((Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptorEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>>)(e)).EntityView, this) == false))
			{
 				return;
			}
			if ((((Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptorEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>>)(e)).CurrentValue != null))
			{
 				FeuilleTravail feuilleTravail = this.Module.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).GuidToFeuilleTravail(((Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptorEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>>)(e)).CurrentValue.Value);
				if (((feuilleTravail != null) 
							&& (object.Equals(feuilleTravail.IdFonctionnel, this.IdFonctionnelFeuilTrvPiedPage) != true)))
				{
 					if ((this.IsEditing == false))
					{
 						this.BeginEdit();
					}
					this.IdFonctionnelFeuilTrvPiedPage = new System.Nullable<System.Guid>(feuilleTravail.IdFonctionnel);
				}
			}
 			else
			{
 				if ((this.IsEditing == false))
				{
 					this.BeginEdit();
				}
				this.IdFonctionnelFeuilTrvPiedPage = null;
			}
        }
        
		private void FeuilleEnTeteSelectionneeIdPropertyChanged(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>> e)
        {
			if ((object.ReferenceEquals(((Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptorEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>>)(e)).EntityView, this) == false))
			{
 				return;
			}
			if ((((Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptorEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>>)(e)).CurrentValue != null))
			{
 				FeuilleTravail feuilleTravail = this.Module.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).GuidToFeuilleTravail(((Lanlavik.Windows.Data.PropertyDescription.InputPropertyDescriptorEventArgs<ProprietesVersionProgTravail, ProprietesVersionProgTravailView, System.Nullable<System.Guid>>)(e)).CurrentValue.Value);
				if (((feuilleTravail != null) 
							&& (object.Equals(feuilleTravail.IdFonctionnel, this.IdFonctionnelFeuilTrvEnTete) != true)))
				{
 					if ((this.IsEditing == false))
					{
 						this.BeginEdit();
					}
					this.IdFonctionnelFeuilTrvEnTete = new System.Nullable<System.Guid>(feuilleTravail.IdFonctionnel);
				}
			}
 			else
			{
 				if ((this.IsEditing == false))
				{
 					this.BeginEdit();
				}
				this.IdFonctionnelFeuilTrvEnTete = null;
			}
        }
    }
}
