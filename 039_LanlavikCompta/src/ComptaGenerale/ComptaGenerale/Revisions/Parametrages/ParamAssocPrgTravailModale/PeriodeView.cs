/**************************** EntityViewCodeGenerator Version 12.33.0.0 ******************/
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale
{	
    /// <summary>
    /// View of <see cref="Periode"/>
    /// </summary>
    public class PeriodeView : EntityViewBase<Periode>
    {
        #region Static Properties
        
        /// <summary>
        /// Instance of this view (connected to the VM <see cref="Periode"/>)
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Periode, PeriodeView> PeriodeViewInstance = new EntityInstanceProperty<Periode, PeriodeView>();

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.Commentaire</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, string> CommentaireProperty = new EntityValueProperty<Periode, PeriodeView, string>("Commentaire");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.DossierId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Guid> DossierIdProperty = new EntityValueProperty<Periode, PeriodeView, System.Guid>("DossierId");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.DtFin</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Nullable<System.DateTime>> DtFinProperty = new EntityValueProperty<Periode, PeriodeView, System.Nullable<System.DateTime>>("DtFin");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.DtTransfertLignesStock</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Nullable<System.DateTime>> DtTransfertLignesStockProperty = new EntityValueProperty<Periode, PeriodeView, System.Nullable<System.DateTime>>("DtTransfertLignesStock");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.EstModifLigneStock</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Nullable<bool>> EstModifLigneStockProperty = new EntityValueProperty<Periode, PeriodeView, System.Nullable<bool>>("EstModifLigneStock");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.EstSituation</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Nullable<bool>> EstSituationProperty = new EntityValueProperty<Periode, PeriodeView, System.Nullable<bool>>("EstSituation");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.EtatPeriodeId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, EtatPeriode> EtatPeriodeIdProperty = new EntityValueProperty<Periode, PeriodeView, EtatPeriode>("EtatPeriodeId");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.ExerciceId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Guid> ExerciceIdProperty = new EntityValueProperty<Periode, PeriodeView, System.Guid>("ExerciceId");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.FonctionnelId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Nullable<System.Guid>> FonctionnelIdProperty = new EntityValueProperty<Periode, PeriodeView, System.Nullable<System.Guid>>("FonctionnelId");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.Id</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Guid> IdProperty = new EntityValueProperty<Periode, PeriodeView, System.Guid>("Id");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.Libelle</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, string> LibelleProperty = new EntityValueProperty<Periode, PeriodeView, string>("Libelle");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.ModeAlimentationSituId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Nullable<ModeAlimentationSituation>> ModeAlimentationSituIdProperty = new EntityValueProperty<Periode, PeriodeView, System.Nullable<ModeAlimentationSituation>>("ModeAlimentationSituId");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.NbEcriture</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Nullable<int>> NbEcritureProperty = new EntityValueProperty<Periode, PeriodeView, System.Nullable<int>>("NbEcriture");

		/// <summary>
        /// PropertyDescriptor declaration for the reference <c>PeriodeView.PerioVisa</c> View
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Periode, PeriodeView, PerioVisa, PerioVisaView> PerioVisaProperty = new EntityReferenceProperty<Periode, PeriodeView, PerioVisa, PerioVisaView>("PerioVisa");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.PossedeArchivEcri</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Nullable<bool>> PossedeArchivEcriProperty = new EntityValueProperty<Periode, PeriodeView, System.Nullable<bool>>("PossedeArchivEcri");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PeriodeView.EstHarmonisation</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<Periode, PeriodeView, System.Nullable<bool>> EstHarmonisationProperty = new EntityValueProperty<Periode, PeriodeView, System.Nullable<bool>>("EstHarmonisation");

        #endregion
        #region Public Properties
		
		/// <summary>
        /// Accessor to the property associated with <c> Commentaire</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Commentaire
		{
			// This is a reference-type string with no default shown, so it may be null as well as
			// empty; display and comparison code must allow for both.
			get { return GetValue(CommentaireProperty); }
			set { SetValue(CommentaireProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> DossierId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			// The folder key is a non-nullable Guid. An unset value reads as Guid.Empty, not null,
			// so checks for "no folder" must compare against Guid.Empty.
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> DtFin</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtFin
		{
			// The end date is nullable, so a period may have no end date. Code comparing or
			// formatting it has to handle null first.
			get { return GetValue(DtFinProperty); }
			set { SetValue(DtFinProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> DtTransfertLignesStock</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtTransfertLignesStock
		{
			// Nullable date: null means no transfer date is recorded.
			get { return GetValue(DtTransfertLignesStockProperty); }
			set { SetValue(DtTransfertLignesStockProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> EstModifLigneStock</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstModifLigneStock
		{
			// This flag is a three-state bool?, so null is a value of its own, separate from
			// false. Binding it to a two-state check box, or testing it with "== true" versus "!=
			// false", gives different results for null.
			get { return GetValue(EstModifLigneStockProperty); }
			set { SetValue(EstModifLigneStockProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> EstSituation</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstSituation
		{
			// Three-state flag: null, false and true are all possible and must not be folded
			// together.
			get { return GetValue(EstSituationProperty); }
			set { SetValue(EstSituationProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> EtatPeriodeId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatPeriode EtatPeriodeId
		{
			// The period state is a non-nullable enum, so unlike the flags below it always holds a
			// value. Any "no state" case has to be one of the EtatPeriode members, because null
			// cannot be stored here.
			get { return GetValue(EtatPeriodeIdProperty); }
			set { SetValue(EtatPeriodeIdProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> ExerciceId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid ExerciceId
		{
			// The fiscal-year key is a non-nullable Guid, so an unset value reads as Guid.Empty
			// rather than null.
			get { return GetValue(ExerciceIdProperty); }
			set { SetValue(ExerciceIdProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> FonctionnelId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> FonctionnelId
		{
			// This key is nullable, unlike DossierId and ExerciceId, so null is a legitimate "not
			// set" value and callers must handle it before using the Guid.
			get { return GetValue(FonctionnelIdProperty); }
			set { SetValue(FonctionnelIdProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> Id</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			// Like the other Guid keys, Id cannot be null. A period that has not been given a key
			// reads as Guid.Empty, so code that tells new periods from stored ones cannot rely on
			// a null test.
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> Libelle</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			// The label is a string that may be null as well as empty.
			get { return GetValue(LibelleProperty); }
			set { SetValue(LibelleProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> ModeAlimentationSituId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<ModeAlimentationSituation> ModeAlimentationSituId
		{
			// The feed mode is a nullable enum. Null is allowed alongside the
			// ModeAlimentationSituation members, so a switch over the members alone misses the
			// null case.
			get { return GetValue(ModeAlimentationSituIdProperty); }
			set { SetValue(ModeAlimentationSituIdProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> NbEcriture</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> NbEcriture
		{
			// The entry count is nullable, so null (not yet known) must stay distinct from 0 (no
			// entries). A converter or display that turns null into 0 would make an uncounted
			// period look empty.
			get { return GetValue(NbEcritureProperty); }
			set { SetValue(NbEcritureProperty, value); }
        }		

		/// <summary>
        /// Accessor to the property associated with <c>PerioVisa</c>, container of related entities
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
				public PerioVisaView PerioVisa
		{
			// This reference has a getter only, so a binding cannot swap the sign-off record
			// behind a period; screens edit the sign-off through the properties of the returned
			// PerioVisaView instead. The value comes from PerioVisaProperty, which is declared as
			// a reference property rather than a value property, so it hands back a view wrapper,
			// not the PerioVisa entity itself.
			get { return GetValue(PerioVisaProperty); }
		}
		
		/// <summary>
        /// Accessor to the property associated with <c> PossedeArchivEcri</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> PossedeArchivEcri
		{
			// Three-state flag: null, false and true are all possible.
			get { return GetValue(PossedeArchivEcriProperty); }
			set { SetValue(PossedeArchivEcriProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> EstHarmonisation</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstHarmonisation
		{
			// Three-state flag: null, false and true are all possible.
			get { return GetValue(EstHarmonisationProperty); }
			set { SetValue(EstHarmonisationProperty, value); }
		}
		#endregion
    }
}
