#region Usings

using System;
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// EntityView representing instances of <see cref="CriteresSelectionFiltresEchangesPrestUI"/>.
    /// </summary>
    public class CriteresSelectionFiltresEchangesPrestUIView : EntityViewBase<CriteresSelectionFiltresEchangesPrestUI>
    {
        /// <summary>
        /// Descriptor for the <see cref="CriteresSelectionFiltresEchangesPrestUIViewInstance"/> property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView> CriteresSelectionFiltresEchangesPrestUIViewInstance = new EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView>();
        /// <summary>
        /// Descriptor for the <see cref="EstEcrituresSelectionne" /> property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.Boolean >> EstEcrituresSelectionneProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.Boolean >>("EstEcrituresSelectionne");
        /// <summary>
        /// Gets or sets the EstEcrituresSelectionne value.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean > EstEcrituresSelectionne
		{
		    get { return this.GetValue(EstEcrituresSelectionneProperty); }
		    set { this.SetValue(EstEcrituresSelectionneProperty, value); }
		}
        /// <summary>
        /// Descriptor for the <see cref="EstLettrageSelectionne" /> property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.Boolean >> EstLettrageSelectionneProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.Boolean >>("EstLettrageSelectionne");
        /// <summary>
        /// Gets or sets the EstLettrageSelectionne value.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean > EstLettrageSelectionne
		{
		    get { return this.GetValue(EstLettrageSelectionneProperty); }
		    set { this.SetValue(EstLettrageSelectionneProperty, value); }
		}
        /// <summary>
        /// Descriptor for the <see cref="EstPointageSelectionne" /> property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.Boolean >> EstPointageSelectionneProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.Boolean >>("EstPointageSelectionne");
        /// <summary>
        /// Gets or sets the EstPointageSelectionne value.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean > EstPointageSelectionne
		{
		    get { return this.GetValue(EstPointageSelectionneProperty); }
		    set { this.SetValue(EstPointageSelectionneProperty, value); }
		}
        /// <summary>
        /// Descriptor for the <see cref="EstAffectationsAnalytiquesSelectionne" /> property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.Boolean >> EstAffectationsAnalytiquesSelectionneProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.Boolean >>("EstAffectationsAnalytiquesSelectionne");
        /// <summary>
        /// Gets or sets the EstAffectationsAnalytiquesSelectionne value.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean > EstAffectationsAnalytiquesSelectionne
		{
		    get { return this.GetValue(EstAffectationsAnalytiquesSelectionneProperty); }
		    set { this.SetValue(EstAffectationsAnalytiquesSelectionneProperty, value); }
		}
        /// <summary>
        /// Descriptor for the <see cref="EstTiersSelectionne" /> property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.Boolean >> EstTiersSelectionneProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.Boolean >>("EstTiersSelectionne");
        /// <summary>
        /// Gets or sets the EstTiersSelectionne value.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean > EstTiersSelectionne
		{
		    get { return this.GetValue(EstTiersSelectionneProperty); }
		    set { this.SetValue(EstTiersSelectionneProperty, value); }
		}
        /// <summary>
        /// Descriptor for the <see cref="DateDebutFiltre" /> property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.DateTime >> DateDebutFiltreProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.DateTime >>("DateDebutFiltre");
        /// <summary>
        /// Gets or sets the DateDebutFiltre value.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime > DateDebutFiltre
		{
		    get { return this.GetValue(DateDebutFiltreProperty); }
		    set { this.SetValue(DateDebutFiltreProperty, value); }
		}
        /// <summary>
        /// Descriptor for the <see cref="DateFinFiltre" /> property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.DateTime >> DateFinFiltreProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Nullable<System.DateTime >>("DateFinFiltre");
        /// <summary>
        /// Gets or sets the DateFinFiltre value.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime > DateFinFiltre
		{
		    get { return this.GetValue(DateFinFiltreProperty); }
		    set { this.SetValue(DateFinFiltreProperty, value); }
		}
        /// <summary>
        /// Descriptor for the <see cref="TypeSelectionJournaux" /> property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeSelectionJournaux> TypeSelectionJournauxProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeSelectionJournaux>("TypeSelectionJournaux");
        /// <summary>
        /// Gets or sets the TypeSelectionJournaux value.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeSelectionJournaux TypeSelectionJournaux
		{
		    get { return this.GetValue(TypeSelectionJournauxProperty); }
		    set { this.SetValue(TypeSelectionJournauxProperty, value); }
		}
        /// <summary>
        /// Descriptor for the <see cref="ListeIdJournauxSelectionnes" /> property.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Guid> ListeIdJournauxSelectionnesProperty = new EntityListPrimitiveProperty<global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresSelectionFiltresEchangesPrestUIView, System.Guid>("ListeIdJournauxSelectionnes");
        /// <summary>
        /// Gets or sets the ListeIdJournauxSelectionnes value.
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Collections.Generic.IList<System.Guid> ListeIdJournauxSelectionnes
		{
		    get { return this.GetValue(ListeIdJournauxSelectionnesProperty); }
		    set { this.SetValue(ListeIdJournauxSelectionnesProperty, value); }
		}
    }
}
