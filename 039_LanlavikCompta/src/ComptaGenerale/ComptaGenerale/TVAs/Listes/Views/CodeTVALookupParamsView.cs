#region USINGS DIRECTIVES

using System;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion




namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views
{
	public class CodeTVALookupParamsView : EntityViewBase<CodeTVALookupParams>
	{
		/// <summary>
		/// Obtient ou définit le paramètre permettant d'avoir la valeur boolean sur l'affichage des CodesTVA dont la date de début de validité est supérieure à DateDebut.Value
		/// </summary>
		/// <value><c>true</c> si on affiche les code TVA ; sinon, <c>false</c>.</value>
		public bool AfficherCodesNonValides
		{
			get { return GetValue<bool>(AfficherCodesNonValidesProperty); }
			set { SetValue<bool>(AfficherCodesNonValidesProperty, value); }
		}

		[DependOn("NePasVoirCodesNonValides")]
		[DependOn("DateDebut")]
		public RightType AfficherCodesNonValidesRightType
		{
			get { return (NePasVoirCodesNonValides == false && DateDebut != null) ? RightType.Update : RightType.Hidden; }
		}

		[DependOn("DateDebut")]
		public string LibelleFiltreCodesNonValides
		{
			get
			{
				string libelle = String.Empty;

				if (DateDebut.HasValue)
				{
					libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.Listes.Lookups.AfficherCodesNonValides", DateDebut.Value.ToShortDateString());
				}

				return libelle;
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? AutoriseCreationAutomatique {
			get {
				return this.GetValue<bool?>(AutoriseCreationAutomatiqueProperty);
			}
			set {
				this.SetValue<bool?>(AutoriseCreationAutomatiqueProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? AutoriseSaisieInexistant {
			get {
				return this.GetValue<bool?>(AutoriseSaisieInexistantProperty);
			}
			set {
				this.SetValue<bool?>(AutoriseSaisieInexistantProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? RechercheCodeTVANonPresent {
			get {
				return this.GetValue<bool?>(RechercheCodeTVANonPresentProperty);
			}
			set {
				this.SetValue<bool?>(RechercheCodeTVANonPresentProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateDebut {
			get {
				return this.GetValue<System.DateTime?>(DateDebutProperty);
			}
			set {
				this.SetValue<System.DateTime?>(DateDebutProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateFin {
			get {
				return this.GetValue<System.DateTime?>(DateFinProperty);
			}
			set {
				this.SetValue<System.DateTime?>(DateFinProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> ExerciceId {
			get {
				return this.GetValue<System.Nullable<System.Guid>>(ExerciceIdProperty);
			}
			set {
				this.SetValue<System.Nullable<System.Guid>>(ExerciceIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId {
			get {
				return this.GetValue<System.Guid>(DossierIdProperty);
			}
			set {
				this.SetValue<System.Guid>(DossierIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ClasseTVA> ClasseTVA {
			get {
				return this.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ClasseTVA>>(ClasseTVAProperty);
			}
			set {
				this.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ClasseTVA>>(ClasseTVAProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ActiverGestionEtalon {
			get {
				return this.GetValue<System.Nullable<bool>>(ActiverGestionEtalonProperty);
			}
			set {
				this.SetValue<System.Nullable<bool>>(ActiverGestionEtalonProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA> TypeCodeTVA {
			get {
				return this.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA>>(TypeCodeTVAProperty);
			}
			set {
				this.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA>>(TypeCodeTVAProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> NePasVoirCodesNonValides {
			get {
				return this.GetValue<System.Nullable<bool>>(NePasVoirCodesNonValidesProperty);
			}
			set {
				this.SetValue<System.Nullable<bool>>(NePasVoirCodesNonValidesProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> DomaineId {
			get {
				return this.GetValue<System.Nullable<int>>(DomaineIdProperty);
			}
			set {
				this.SetValue<System.Nullable<int>>(DomaineIdProperty, value);
			}
		}

		#region CodeDom Generated Code
		public static readonly ViewValueProperty<CodeTVALookupParamsView, bool> AfficherCodesNonValidesProperty = new ViewValueProperty<CodeTVALookupParamsView, bool>(nameof(AfficherCodesNonValides), false, ViewPropertyOptions.None);
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<CodeTVALookupParams, CodeTVALookupParamsView> CodeTVALookupParamsViewInstance = new EntityInstanceProperty<CodeTVALookupParams, CodeTVALookupParamsView>();
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, bool?> AutoriseCreationAutomatiqueProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, bool?>(nameof(CodeTVALookupParams.AutoriseCreationAutomatique));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, bool?> AutoriseSaisieInexistantProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, bool?>(nameof(CodeTVALookupParams.AutoriseSaisieInexistant));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, bool?> RechercheCodeTVANonPresentProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, bool?>(nameof(CodeTVALookupParams.RechercheCodeTVANonPresent));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.DateTime?> DateDebutProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.DateTime?>(nameof(CodeTVALookupParams.DateDebut));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.DateTime?> DateFinProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.DateTime?>(nameof(CodeTVALookupParams.DateFin));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<System.Guid>> ExerciceIdProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<System.Guid>>(nameof(CodeTVALookupParams.ExerciceId));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Guid> DossierIdProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Guid>(nameof(CodeTVALookupParams.DossierId));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ClasseTVA>> ClasseTVAProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ClasseTVA>>(nameof(CodeTVALookupParams.ClasseTVA));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<bool>> ActiverGestionEtalonProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<bool>>(nameof(CodeTVALookupParams.ActiverGestionEtalon));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA>> TypeCodeTVAProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA>>(nameof(CodeTVALookupParams.TypeCodeTVA));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<bool>> NePasVoirCodesNonValidesProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<bool>>(nameof(CodeTVALookupParams.NePasVoirCodesNonValides));
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty< CodeTVALookupParams, CodeTVALookupParamsView, System.Nullable<int>>(nameof(CodeTVALookupParams.DomaineId));
		#endregion

	}
}
