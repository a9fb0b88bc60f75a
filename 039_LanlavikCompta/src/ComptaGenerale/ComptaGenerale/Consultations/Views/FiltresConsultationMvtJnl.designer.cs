namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
    using System;
    using System.Windows.Controls;
    using System.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// EntityViewDesigner for class FiltresConsultationMvtJnl.
    /// </summary>
    public class FiltresConsultationMvtJnlView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationMvtJnl>
    {
        public static readonly ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationMvtJnl>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtJnlView, System.Windows.Visibility> ComposantGestionVisibiliteProperty = new ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationMvtJnl>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtJnlView, System.Windows.Visibility>( "ComposantGestionVisibilite" );

        public System.Windows.Visibility ComposantGestionVisibilite
        {
            get { return GetValue<System.Windows.Visibility>( ComposantGestionVisibiliteProperty ); }
            set { SetValue<System.Windows.Visibility>( ComposantGestionVisibiliteProperty, value ); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationMvtJnl, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtJnlView> FiltresConsultationMvtJnlViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationMvtJnl, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtJnlView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationMvtJnl, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtJnlView, System.Nullable<System.Guid>> JournalIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationMvtJnl, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtJnlView, System.Nullable<System.Guid>>("JournalId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationMvtJnl, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtJnlView, System.Nullable<bool>> PossedeCommentaireEcriProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationMvtJnl, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtJnlView, System.Nullable<bool>>("PossedeCommentaireEcri");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationMvtJnl, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtJnlView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>> TypeEcritureProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.FiltresConsultationMvtJnl, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views.FiltresConsultationMvtJnlView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>>("TypeEcriture");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> JournalId
        {
            get { return GetValue<System.Nullable<System.Guid>>(JournalIdProperty); }
            set { SetValue<System.Nullable<System.Guid>>(JournalIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> PossedeCommentaireEcri
        {
            get { return GetValue<System.Nullable<bool>>(PossedeCommentaireEcriProperty); }
            set { SetValue<System.Nullable<bool>>(PossedeCommentaireEcriProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> TypeEcriture
        {
            get { return GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>>(TypeEcritureProperty); }
            set { SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>>(TypeEcritureProperty, value); }
        }

    }
}
