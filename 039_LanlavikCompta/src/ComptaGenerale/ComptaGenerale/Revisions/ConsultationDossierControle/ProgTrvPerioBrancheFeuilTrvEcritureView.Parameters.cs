using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using System;
using System.Windows.Markup;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    /// <summary>
    /// Représente le view model de l'entité <see cref="ProgTrvPerioBrancheFeuilTrvEcriture"/>.
    /// </summary>
    /// <remarks>Cet assembly généré ne doit pas être modifié manuellement.</remarks>
    public partial class ProgTrvPerioBrancheFeuilTrvEcritureView
    {
        #region Properties

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'DomaineId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView, global::System.Nullable<int>> DomaineIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView, global::System.Nullable<int>>("DomaineId");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'DossierId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView, global::System.Guid> DossierIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView, global::System.Guid>("DossierId");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'PeriodeId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView, global::System.Guid> PeriodeIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView, global::System.Guid>("PeriodeId");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'BrancheId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView, global::System.Guid> BrancheIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView, global::System.Guid>("BrancheId");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'EcritureId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView, global::System.Guid> EcritureIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvEcriture, ProgTrvPerioBrancheFeuilTrvEcritureView, global::System.Guid>("EcritureId");

		/// <summary>
		/// Obtient ou définit la valeur 'DomaineId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<int> DomaineId
		{
			// DomaineId is nullable here too, as in the criteria and spreadsheet views. Code
			// shared across the three views can handle null in the same way for all of them.
			get { return base.GetValue<global::System.Nullable<int>>(DomaineIdProperty); }
			// Storing null removes the domain from this journal-entry link without touching the
			// other keys.
			set { base.SetValue<global::System.Nullable<int>>(DomaineIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'DossierId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid DossierId
		{
			// DossierId, PeriodeId and BrancheId match the keys of the criteria and spreadsheet
			// views. This keeps an entry link on the same worksheet as its criteria and
			// spreadsheet content.
			get { return base.GetValue<global::System.Guid>(DossierIdProperty); }
			set { base.SetValue<global::System.Guid>(DossierIdProperty, value); }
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
		/// Obtient ou définit la valeur 'BrancheId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid BrancheId
		{
			// The descriptors in this class are declared in a different order from the other two
			// views. Each getter reads by its own descriptor rather than by position, so the
			// declaration order has no effect.
			get { return base.GetValue<global::System.Guid>(BrancheIdProperty); }
			set { base.SetValue<global::System.Guid>(BrancheIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'EcritureId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid EcritureId
		{
			// EcritureId is the only field this view adds to the shared keys; it names the linked
			// journal entry. As a non-nullable Guid, it always holds some value.
			get { return base.GetValue<global::System.Guid>(EcritureIdProperty); }
			// The value is stored through EcritureIdProperty, keyed by the text "EcritureId". That
			// text must stay the same as the property name.
			set { base.SetValue<global::System.Guid>(EcritureIdProperty, value); }
		}
		#endregion Properties
	}
}
