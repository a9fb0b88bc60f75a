using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using System;
using System.Windows.Markup;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    /// <summary>
    /// Représente le view model de l'entité <see cref="ProgTrvPerioBrancheFeuilTrvCriteres"/>.
    /// </summary>
    /// <remarks>Cet assembly généré ne doit pas être modifié manuellement.</remarks>
    public partial class ProgTrvPerioBrancheFeuilTrvCriteresView
    {
        #region Properties

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'BrancheId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, global::System.Guid> BrancheIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, global::System.Guid>("BrancheId");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'CFormeCode'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, string> CFormeCodeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, string>("CFormeCode");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'CFormePropriete'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, string> CFormeProprieteProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, string>("CFormePropriete");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'CFormeTypeEdition'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, string> CFormeTypeEditionProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, string>("CFormeTypeEdition");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'Criteres'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, byte[]> CriteresProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, byte[]>("Criteres");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'DomaineId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, global::System.Nullable<int>> DomaineIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, global::System.Nullable<int>>("DomaineId");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'DossierId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, global::System.Guid> DossierIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, global::System.Guid>("DossierId");

		/// <summary>
		/// Obtient ou définit la valeur de la propriété 'PeriodeId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, global::System.Guid> PeriodeIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView, global::System.Guid>("PeriodeId");

		/// <summary>
		/// Obtient ou définit la valeur 'BrancheId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid BrancheId
		{
			// BrancheId is a non-nullable Guid, so this getter can never return null. A branch
			// that was never assigned shows up as a Guid value, not as a missing one.
			get { return base.GetValue<global::System.Guid>(BrancheIdProperty); }
			// The setter stores through BrancheIdProperty, which is keyed by the text "BrancheId".
			// That text and this property name must be kept in step.
			set { base.SetValue<global::System.Guid>(BrancheIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'CFormeCode'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CFormeCode
		{
			// CFormeCode, CFormePropriete and CFormeTypeEdition are plain strings with no check
			// here. Null, empty and duplicate values are all passed straight to the base store.
			get { return base.GetValue<string>(CFormeCodeProperty); }
			set { base.SetValue<string>(CFormeCodeProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'CFormePropriete'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CFormePropriete
		{
			// Each C-form property reads through its own static descriptor. Swapping two
			// descriptors between getters would compile, but each property would then read the
			// other one's value.
			get { return base.GetValue<string>(CFormeProprieteProperty); }
			set { base.SetValue<string>(CFormeProprieteProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'CFormeTypeEdition'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CFormeTypeEdition
		{
			// The generic argument given to GetValue must match the descriptor's value type, here
			// string. Changing one without the other breaks the pairing.
			get { return base.GetValue<string>(CFormeTypeEditionProperty); }
			set { base.SetValue<string>(CFormeTypeEditionProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'Criteres'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public byte[] Criteres
		{
			// Criteres is a byte array, so the getter hands back the array reference itself.
			// Changing its bytes in place does not go through SetValue; assign a new array when
			// the change must pass through the setter.
			get { return base.GetValue<byte[]>(CriteresProperty); }
			// A null array can be assigned here, since the setter does not check for it. Readers
			// of Criteres must allow for null as well as for an empty array.
			set { base.SetValue<byte[]>(CriteresProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'DomaineId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<int> DomaineId
		{
			// DomaineId is the only key in this view typed as a nullable int. Null is a legal
			// value, so bindings and callers must test HasValue before reading Value.
			get { return base.GetValue<global::System.Nullable<int>>(DomaineIdProperty); }
			// Passing null clears the domain link. The value goes through SetValue on
			// DomaineIdProperty just like the Guid keys do.
			set { base.SetValue<global::System.Nullable<int>>(DomaineIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'DossierId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid DossierId
		{
			// DossierId, PeriodeId and BrancheId together with DomaineId are the keys that tie
			// these criteria to one file, period, branch and domain.
			get { return base.GetValue<global::System.Guid>(DossierIdProperty); }
			set { base.SetValue<global::System.Guid>(DossierIdProperty, value); }
		}

		/// <summary>
		/// Obtient ou définit la valeur 'PeriodeId'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid PeriodeId
		{
			// PeriodeId is a non-nullable Guid like the other keys, so an unset period cannot be
			// told apart from a set one by a null check.
			get { return base.GetValue<global::System.Guid>(PeriodeIdProperty); }
			set { base.SetValue<global::System.Guid>(PeriodeIdProperty, value); }
		}
		#endregion Properties
	}
}
