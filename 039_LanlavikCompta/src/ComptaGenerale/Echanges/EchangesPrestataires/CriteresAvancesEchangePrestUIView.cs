using System;
using System.Windows;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    ///<summary>
    /// <see cref="CriteresAvancesEchangePrestUI "/> View
    ///</summary>

    public class CriteresAvancesEchangePrestUIView : EntityViewBase<CriteresAvancesEchangePrestUI>
    {
        #region Property descriptors

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView>                     CriteresAvancesEchangePrestUIViewInstance                	    = new EntityInstanceProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeCaracteres>             TypeCaracteresProperty                                      = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeCaracteres>("TypeCaracteres");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>         EstComptesTvaJournauxSelectionneProperty                    = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>("EstComptesTvaJournauxSelectionne");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>         EstAutresDonneesCptSelectionneProperty                      = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>("EstAutresDonneesCptSelectionne");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>         EstParametrageAnalytiqueSelectionneProperty                 = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>("EstParametrageAnalytiqueSelectionne");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>         EstEcrituresSelectionneProperty                             = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>("EstEcrituresSelectionne");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>         EstCommentairesSelectionneProperty                          = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>("EstCommentairesSelectionne");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>         EstComptesModifiableProperty                                = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>("EstComptesModifiable");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>         EstJournauxModifiableProperty                               = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>("EstJournauxModifiable");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>         EstTvaModifiableProperty                                    = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>("EstTvaModifiable");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>         EstParametrageAnalytiqueModifiableProperty                  = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>("EstParametrageAnalytiqueModifiable");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>         EstEclaterProrataModifiabeProperty                          = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>("EstEclaterProrataModifiabe");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>         EstTransfertANouveauxModifiableProperty                     = new EntityValueProperty<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, Nullable<bool>>("EstTransfertANouveauxModifiable");

        #endregion Property descriptors


        #region Dependency Properties

        #endregion Dependency Properties

        #region Properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeCaracteres TypeCaracteres
        {
            get { return this.GetValue<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeCaracteres>(TypeCaracteresProperty); }
            set { this.SetValue(TypeCaracteresProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstComptesTvaJournauxSelectionne
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstComptesTvaJournauxSelectionneProperty); }
            set { this.SetValue(EstComptesTvaJournauxSelectionneProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstAutresDonneesCptSelectionne
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstAutresDonneesCptSelectionneProperty); }
            set { this.SetValue(EstAutresDonneesCptSelectionneProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstParametrageAnalytiqueSelectionne
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstParametrageAnalytiqueSelectionneProperty); }
            set { this.SetValue(EstParametrageAnalytiqueSelectionneProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstEcrituresSelectionne
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstEcrituresSelectionneProperty); }
            set { this.SetValue(EstEcrituresSelectionneProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstCommentairesSelectionne
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstCommentairesSelectionneProperty); }
            set { this.SetValue(EstCommentairesSelectionneProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstComptesModifiable
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstComptesModifiableProperty); }
            set { this.SetValue(EstComptesModifiableProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstJournauxModifiable
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstJournauxModifiableProperty); }
            set { this.SetValue(EstJournauxModifiableProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstTvaModifiable
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstTvaModifiableProperty); }
            set { this.SetValue(EstTvaModifiableProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstParametrageAnalytiqueModifiable
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstParametrageAnalytiqueModifiableProperty); }
            set { this.SetValue(EstParametrageAnalytiqueModifiableProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstEclaterProrataModifiabe
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstEclaterProrataModifiabeProperty); }
            set { this.SetValue(EstEclaterProrataModifiabeProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstTransfertANouveauxModifiable
        {
            get { return this.GetValue<System.Nullable<System.Boolean>>(EstTransfertANouveauxModifiableProperty); }
            set { this.SetValue(EstTransfertANouveauxModifiableProperty, value); }
        }

        #endregion Properties


        #region Constructors

        ///<summary>
        /// Initializes 
        ///<see cref="CriteresAvancesEchangePrestUIView"/> static instance.
        ///</summary>
        static CriteresAvancesEchangePrestUIView()
        {
            EstEcrituresSelectionneProperty.Changed += EstEcrituresSelectionneProperty_Changed;
            EstParametrageAnalytiqueSelectionneProperty.Changed += EstParametrageAnalytiqueSelectionneProperty_Changed;
            EstComptesTvaJournauxSelectionneProperty.Changed += EstComptesTvaJournauxSelectionneProperty_Changed;
        }

        private static void EstEcrituresSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, bool?> e)
        {
            if (e.EntityView.EstEcrituresSelectionne.Value == false)
            {
                e.EntityView.EstTransfertANouveauxModifiable = false;
            }
            else
            {
                e.EntityView.EstTransfertANouveauxModifiable = true;
            }
        }

        private static void EstParametrageAnalytiqueSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, bool?> e)
        {
            if (e.EntityView.EstParametrageAnalytiqueSelectionne.Value == false)
            {
                e.EntityView.EstParametrageAnalytiqueModifiable = false;
                e.EntityView.EstEclaterProrataModifiabe = false;
            }
            else
            {
                e.EntityView.EstParametrageAnalytiqueModifiable = true;
            }
        }

        private static void EstComptesTvaJournauxSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresAvancesEchangePrestUI, CriteresAvancesEchangePrestUIView, bool?> e)
        {
            if (e.EntityView.EstComptesTvaJournauxSelectionne.Value == false)
            {
                e.EntityView.EstAutresDonneesCptSelectionne = false;
                e.EntityView.EstComptesModifiable = false;
                e.EntityView.EstJournauxModifiable = false;
                e.EntityView.EstTvaModifiable = false;
            }
            else
            {
                e.EntityView.EstComptesModifiable = true;
                e.EntityView.EstJournauxModifiable = true;
                e.EntityView.EstTvaModifiable = true;
            }
        }


        #endregion Constructors

        #region Methods

        #endregion Methods
    }
}
