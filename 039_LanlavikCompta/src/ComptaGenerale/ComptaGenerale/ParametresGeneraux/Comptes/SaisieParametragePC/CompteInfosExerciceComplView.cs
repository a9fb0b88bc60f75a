using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

using Lanlavik.Windows.Data.PropertyDescription;

//GEN-GUARD-BEGIN: USING registerConverters
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes;
//GEN-GUARD-END: USING registerConverters

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    /// <summary>
    /// Vue d'entités <see cref="CompteInfosExerciceCompl"/>.
    /// </summary>
    /// <remarks> Ne pas modifier ce fichier manuellement car il est généré par la procédure de génération des vues d'entités. </remarks>
    public class CompteInfosExerciceComplView : EntityViewBase<CompteInfosExerciceCompl>
    {
        /// <summary>
        /// Permet d'accéder à l'instance associée à la vue d'entités.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView> CompteInfosExerciceComplViewInstance = new EntityInstanceProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView>();

        /// <summary>
        /// Permet d'accéder au propriétaire <see cref="EstLettrable"/> de la vue d'entités.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> EstLettrableProperty = new EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("EstLettrable");

        /// <summary>
        /// Permet d'accéder au propriétaire <see cref="EstLettrableAuto"/> de la vue d'entités.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> EstLettrableAutoProperty = new EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("EstLettrableAuto");

        /// <summary>
        /// Permet d'accéder au propriétaire <see cref="DernierCodeLettrage"/> de la vue d'entités.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, string> DernierCodeLettrageProperty = new EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, string>("DernierCodeLettrage");

        /// <summary>
        /// Permet d'accéder au propriétaire <see cref="EstTVADebit"/> de la vue d'entités.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> EstTVADebitProperty = new EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("EstTVADebit");

        /// <summary>
        /// Permet d'accéder au propriétaire <see cref="EstDetailANNonLettres"/> de la vue d'entités.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> EstDetailANNonLettresProperty = new EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("EstDetailANNonLettres");

        /// <summary>
        /// Permet d'accéder au propriétaire <see cref="EstPointable"/> de la vue d'entités.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> EstPointableProperty = new EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("EstPointable");

        /// <summary>
        /// Permet d'accéder au propriétaire <see cref="IdFonctionnelCycle"/> de la vue d'entités.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<System.Guid>> IdFonctionnelCycleProperty = new EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<System.Guid>>("IdFonctionnelCycle");

        /// <summary>
        /// Permet d'accéder au propriétaire <see cref="AccesAssistantRapprochement"/> de la vue d'entités.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>> AccesAssistantRapprochementProperty = new EntityValueProperty<CompteInfosExerciceCompl, CompteInfosExerciceComplView, System.Nullable<bool>>("AccesAssistantRapprochement");

        static CompteInfosExerciceComplView()
        {
	        EstPointableProperty.Changed += EstPointableProperty_Changed;
        }

        private static void EstPointableProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteInfosExerciceCompl, CompteInfosExerciceComplView, bool?> e)
        {
	        if (e.CurrentValue == null || !(bool)e.CurrentValue)
	        {
		        e.EntityView.AccesAssistantRapprochement = false;
	        }
        }

        /// <summary>
        /// Retourne les droits pour la validation. 
        /// </summary>
       [DependOn("EstPointable")]
       public Lanlavik.Rights.RightType AccesAssistantRapprochementRightType
       {
	       get
	       {
		       var rightType = Lanlavik.Rights.RightType.None;
		       if (this.EstPointable.HasValue)
			       if (this.EstPointable.Value)
				       rightType = Lanlavik.Rights.RightType.Update;
		       return rightType;
	       }
       }

        /// <summary>
        /// La valeur de la propriété <see cref="EstLettrable"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstLettrable
        {
            get { return this.GetValue(EstLettrableProperty); }
            set { this.SetValue(EstLettrableProperty, value); }
        }

        /// <summary>
        /// La valeur de la propriété <see cref="EstLettrableAuto"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstLettrableAuto
        {
            get { return this.GetValue(EstLettrableAutoProperty); }
            set { this.SetValue(EstLettrableAutoProperty, value); }
        }

        /// <summary>
        /// La valeur de la propriété <see cref="DernierCodeLettrage"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DernierCodeLettrage
        {
            get { return this.GetValue(DernierCodeLettrageProperty); }
            set { this.SetValue(DernierCodeLettrageProperty, value); }
        }

        /// <summary>
        /// La valeur de la propriété <see cref="EstTVADebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstTVADebit
        {
            get { return this.GetValue(EstTVADebitProperty); }
            set { this.SetValue(EstTVADebitProperty, value); }
        }

        /// <summary>
        /// La valeur de la propriété <see cref="EstDetailANNonLettres"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstDetailANNonLettres
        {
            get { return this.GetValue(EstDetailANNonLettresProperty); }
            set { this.SetValue(EstDetailANNonLettresProperty, value); }
        }

        /// <summary>
        /// La valeur de la propriété <see cref="EstPointable"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstPointable
        {
            get { return this.GetValue(EstPointableProperty); }
            set { this.SetValue(EstPointableProperty, value); }
        }

        /// <summary>
        /// La valeur de la propriété <see cref="IdFonctionnelCycle"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdFonctionnelCycle
        {
            get { return this.GetValue(IdFonctionnelCycleProperty); }
            set { this.SetValue(IdFonctionnelCycleProperty, value); }
        }

        /// <summary>
        /// La valeur de la propriété <see cref="AccesAssistantRapprochement"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AccesAssistantRapprochement
        {
            get { return this.GetValue(AccesAssistantRapprochementProperty); }
            set { this.SetValue(AccesAssistantRapprochementProperty, value); }
        }
    }
}
