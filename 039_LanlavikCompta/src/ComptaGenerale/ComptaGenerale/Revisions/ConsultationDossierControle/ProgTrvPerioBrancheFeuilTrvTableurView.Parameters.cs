using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using System;
using System.Windows.Markup;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    /// <summary>
    /// Représente le view model de l'entité <see cref="ProgTrvPerioBrancheFeuilTrvTableur"/>.
    /// </summary>
    /// <remarks>Cet assembly généré ne doit pas être modifié manuellement.</remarks>
    public partial class ProgTrvPerioBrancheFeuilTrvTableurView
    {
        #region Properties

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'BrancheId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, global::System.Guid> BrancheIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, global::System.Guid>("BrancheId");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'DomaineId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, global::System.Nullable<int>> DomaineIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, global::System.Nullable<int>>("DomaineId");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'DossierId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, global::System.Guid> DossierIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, global::System.Guid>("DossierId");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'listeCodesDico'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, string> listeCodesDicoProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, string>("listeCodesDico");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'PeriodeId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, global::System.Guid> PeriodeIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, global::System.Guid>("PeriodeId");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'Tableur'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, byte[]> TableurProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView, byte[]>("Tableur");

		/// <summary>
		/// Obtient ou définit la valeur 'BrancheId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid BrancheId
		{
			get { return base.GetValue<global::System.Guid>(BrancheIdProperty); }
			set { base.SetValue<global::System.Guid>(BrancheIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'DomaineId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<int> DomaineId
		{
			// DomaineId is the only nullable key in the spreadsheet view. Check for null before
			// using it as a number.
			get { return base.GetValue<global::System.Nullable<int>>(DomaineIdProperty); }
			set { base.SetValue<global::System.Nullable<int>>(DomaineIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'DossierId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid DossierId
		{
			// DossierId, PeriodeId and BrancheId are non-nullable Guids that tie the spreadsheet
			// content to the same worksheet as the criteria and journal-entry views.
			get { return base.GetValue<global::System.Guid>(DossierIdProperty); }
			set { base.SetValue<global::System.Guid>(DossierIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'listeCodesDico'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Collections.Generic.IList<string> listeCodesDico
		{
			// listeCodesDico is the only list property in these views. Its descriptor is an
			// EntityListPrimitiveProperty of strings, not an EntityValueProperty.
			get { return base.GetValue<global::System.Collections.Generic.IList<string>>(listeCodesDicoProperty); }
			// The setter replaces the whole list reference. Adding or removing items on the list
			// returned by the getter does not go through SetValue, and null can be assigned.
			set { base.SetValue<global::System.Collections.Generic.IList<string>>(listeCodesDicoProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'PeriodeId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid PeriodeId
		{
			get { return base.GetValue<global::System.Guid>(PeriodeIdProperty); }
			set { base.SetValue<global::System.Guid>(PeriodeIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'Tableur'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public byte[] Tableur
		{
			// Tableur holds the spreadsheet content as a byte array. Like Criteres, the getter
			// returns the array reference itself, so writing into that array bypasses the setter.
			get { return base.GetValue<byte[]>(TableurProperty); }
			// Assign a new array to record a change through the setter. A null array is accepted
			// here without any check.
			set { base.SetValue<byte[]>(TableurProperty, value); }
		}
		#endregion Properties
	}
}
