using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Controls.Primitives;

using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers
{
	public class EtablissementView : EntityViewBase<Etablissement>
	{
		#region public static final EntityInstanceProperty EtablissementViewInstance
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityInstanceProperty<Etablissement, EtablissementView> EtablissementViewInstance = new EntityInstanceProperty<Etablissement, EtablissementView>();
		
		#endregion // public static final EntityInstanceProperty EtablissementViewInstance



		#region public static final EntityValueProperty IdProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Etablissement, EtablissementView, System.Guid> IdProperty = new EntityValueProperty<Etablissement, EtablissementView, System.Guid>("Id");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty IdProperty
		
		#region public static final EntityValueProperty EntrepriseTiersIdProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Etablissement, EtablissementView, System.Guid> EntrepriseTiersIdProperty = new EntityValueProperty<Etablissement, EtablissementView, System.Guid>("EntrepriseTiersId");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Guid EntrepriseTiersId
		{
			get { return GetValue(EntrepriseTiersIdProperty); }
			set { SetValue(EntrepriseTiersIdProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty EntrepriseTiersIdProperty
		
		#region public static final EntityValueProperty NicProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Etablissement, EtablissementView, System.String> NicProperty = new EntityValueProperty<Etablissement, EtablissementView, System.String>("Nic");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string Nic
		{
			get { return GetValue(NicProperty); }
			set { SetValue(NicProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty NicProperty
		
		#region public static final EntityValueProperty CodeProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Etablissement, EtablissementView, System.String> CodeProperty = new EntityValueProperty<Etablissement, EtablissementView, System.String>("Code");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public string Code
		{
			get { return GetValue(CodeProperty); }
			set { SetValue(CodeProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty CodeProperty
		
		#region public static final EntityReferenceProperty CoordonneesProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityReferenceProperty<Etablissement, EtablissementView, Coordonnees, CoordonneesView> CoordonneesProperty = new EntityReferenceProperty<Etablissement, EtablissementView, Coordonnees, CoordonneesView>("Coordonnees");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public CoordonneesView Coordonnees
		{
			get { return GetValue(CoordonneesProperty); }
		}
		
		#endregion // public static final EntityReferenceProperty CoordonneesProperty
		
		#region public static final EntityValueProperty DateCreationProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Etablissement, EtablissementView, System.Nullable<System.DateTime>> DateCreationProperty = new EntityValueProperty<Etablissement, EtablissementView, System.Nullable<System.DateTime>>("DateCreation");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<System.DateTime> DateCreation
		{
			get { return GetValue(DateCreationProperty); }
			set { SetValue(DateCreationProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty DateCreationProperty
		
		#region public static final EntityValueProperty DateCessationProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Etablissement, EtablissementView, System.Nullable<System.DateTime>> DateCessationProperty = new EntityValueProperty<Etablissement, EtablissementView, System.Nullable<System.DateTime>>("DateCessation");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<System.DateTime> DateCessation
		{
			get { return GetValue(DateCessationProperty); }
			set { SetValue(DateCessationProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty DateCessationProperty
		
		#region public static final EntityReferenceProperty DescriptionProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityReferenceProperty<Etablissement, EtablissementView, EtablissementDescription, EtablissementDescriptionView> DescriptionProperty = new EntityReferenceProperty<Etablissement, EtablissementView, EtablissementDescription, EtablissementDescriptionView>("Description");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public EtablissementDescriptionView Description
		{
			get { return GetValue(DescriptionProperty); }
		}
		
		#endregion // public static final EntityReferenceProperty DescriptionProperty
		
		#region public static final EntityListProperty ComptesBancairesProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityListProperty<Etablissement, EtablissementView, CompteBancaire, CompteBancaireView> ComptesBancairesProperty = new EntityListProperty<Etablissement, EtablissementView, CompteBancaire, CompteBancaireView>("ComptesBancaires");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public Lanlavik.Windows.Data.ListView<CompteBancaireView> ComptesBancaires
		{
			get { return GetValue(ComptesBancairesProperty); }
		}
		
		#endregion // public static final EntityListProperty ComptesBancairesProperty
		
		#region public static final EntityValueProperty PrincipalProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Etablissement, EtablissementView, System.Nullable<System.Boolean>> PrincipalProperty = new EntityValueProperty<Etablissement, EtablissementView, System.Nullable<System.Boolean>>("Principal");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<System.Boolean> Principal
		{
			get { return GetValue(PrincipalProperty); }
			set { SetValue(PrincipalProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty PrincipalProperty
		
		#region public static final EntityValueProperty EstSiegeSocialProperty
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public static readonly EntityValueProperty<Etablissement, EtablissementView, System.Nullable<System.Boolean>> EstSiegeSocialProperty = new EntityValueProperty<Etablissement, EtablissementView, System.Nullable<System.Boolean>>("EstSiegeSocial");
		
		[System.CodeDom.Compiler.GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
		public System.Nullable<System.Boolean> EstSiegeSocial
		{
			get { return GetValue(EstSiegeSocialProperty); }
			set { SetValue(EstSiegeSocialProperty, value); }
		}
		
		#endregion // public static final EntityValueProperty EstSiegeSocialProperty
	}
}
