using System;
using System.Collections.Generic;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.CompositionEtatForme
{
	/// <summary>
	/// Classe de construction de la vue VersionFormeView
	/// </summary>
	public class VersionFormeView : GeVersionBaseView<VersionForme>
	{
		#region Attributs

		#region Instance

		/// <summary>
		/// Descripteur de propriété de l'instance VersionFormeView
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VersionForme, VersionFormeView> VersionFormeViewInstance
			= new EntityInstanceProperty<VersionForme, VersionFormeView>();

		#endregion

		#region Vue de l'entité VersionForme

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété AccepteHautDocument
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, Nullable<bool>> AccepteHautDocumentProperty
			= new EntityValueProperty<VersionForme, VersionFormeView, Nullable<bool>>("AccepteHautDocument");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété AccepteBasDocument
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, Nullable<bool>> AccepteBasDocumentProperty
			= new EntityValueProperty<VersionForme, VersionFormeView, Nullable<bool>>("AccepteBasDocument");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété EstSommaire
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, Nullable<bool>> EstSommaireProperty
			= new EntityValueProperty<VersionForme, VersionFormeView, Nullable<bool>>("EstSommaire");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété Image1
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, string> Image1Property
			= new EntityValueProperty<VersionForme, VersionFormeView, string>("Image1");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété Image2
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, string> Image2Property
			= new EntityValueProperty<VersionForme, VersionFormeView, string>("Image2");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété LangueId
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionForme, VersionFormeView, Nullable<LangueApplication>> LangueIdProperty
			= new EntityValueProperty<VersionForme, VersionFormeView, Nullable<LangueApplication>>("LangueId");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété DroitModule
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<VersionForme, VersionFormeView, string> DroitModuleProperty
			= new EntityListPrimitiveProperty<VersionForme, VersionFormeView, string>("DroitModule");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété ClasseMetier
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<VersionForme, VersionFormeView, VersionFormeClasseMetier, VersionFormeClasseMetierView> ClasseMetierProperty
			= new EntityListProperty<VersionForme, VersionFormeView, VersionFormeClasseMetier, VersionFormeClasseMetierView>("ClasseMetier");

		#endregion


		#endregion

		#region Propriétés

		#region Vue de l'entité VersionForme

		/// <summary>
		/// Accès à la propriété AccepteHautDocument
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> AccepteHautDocument
        {
            get
            {
				return GetValue<Nullable<bool>>(AccepteHautDocumentProperty);
            }
            set
            {
				SetValue<Nullable<bool>>(AccepteHautDocumentProperty, value);
            }
        } // endProperty AccepteHautDocument

		/// <summary>
		/// Accès à la propriété AccepteBasDocument
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> AccepteBasDocument
        {
            get
            {
				return GetValue<Nullable<bool>>(AccepteBasDocumentProperty);
            }
            set
            {
				SetValue<Nullable<bool>>(AccepteBasDocumentProperty, value);
            }
        } // endProperty AccepteBasDocument

		/// <summary>
		/// Accès à la propriété EstSommaire
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstSommaire
        {
            get
            {
				return GetValue<Nullable<bool>>(EstSommaireProperty);
            }
            set
            {
				SetValue<Nullable<bool>>(EstSommaireProperty, value);
            }
        } // endProperty EstSommaire

		/// <summary>
		/// Accès à la propriété Image1
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image1
        {
            get
            {
				return GetValue<string>(Image1Property);
            }
            set
            {
				SetValue<string>(Image1Property, value);
            }
        } // endProperty Image1

		/// <summary>
		/// Accès à la propriété Image2
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image2
        {
            get
            {
				return GetValue<string>(Image2Property);
            }
            set
            {
				SetValue<string>(Image2Property, value);
            }
        } // endProperty Image2

		/// <summary>
		/// Accès à la propriété LangueId
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<LangueApplication> LangueId
        {
            get
            {
				return GetValue<Nullable<LangueApplication>>(LangueIdProperty);
            }
            set
            {
				SetValue<Nullable<LangueApplication>>(LangueIdProperty, value);
            }
        } // endProperty LangueId

		/// <summary>
		/// Accès à la propriété DroitModule
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> DroitModule
        {
            get
            {
				return GetValue<IList<string>>(DroitModuleProperty);
            }
            set
            {
				SetValue<IList<string>>(DroitModuleProperty, value);
            }
        } // endProperty DroitModule

		/// <summary>
		/// Accès à la propriété ClasseMetier
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<VersionFormeClasseMetierView> ClasseMetier
        {
            get
            {
				return GetValue<ListView<VersionFormeClasseMetierView>>(ClasseMetierProperty);
            }
        } // endProperty ClasseMetier

		#endregion

		#endregion
	}
}
