namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.HarmoANClientPrestataire
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Implémentation de la vue de l'écran ParamHarmoANouveauClientPrest.
    /// </summary>
    public class ParamHarmoANouveauClientPrestView : EntityViewBase<ParamHarmoANouveauClientPrest>
    {
        /// <summary>
        /// Identifie la propriété CompteTransitoireId de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Guid> CompteTransitoireIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Guid>("CompteTransitoireId");

        /// <summary>
        /// Identifie la propriété DossierId de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Guid>("DossierId");

        /// <summary>
        /// Identifie la propriété ExerciceId de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Guid> ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Guid>("ExerciceId");

        /// <summary>
        /// Identifie la propriété CodeCollaborateur de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, string> CodeCollaborateurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, string>("CodeCollaborateur");

        /// <summary>
        /// Identifie la propriété EstHarmoCompteClient de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Nullable<bool>> EstHarmoCompteClientProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Nullable<bool>>("EstHarmoCompteClient");

        /// <summary>
        /// Identifie la propriété EstHarmoCompteFournisseur de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Nullable<bool>> EstHarmoCompteFournisseurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Nullable<bool>>("EstHarmoCompteFournisseur");

        /// <summary>
        /// Identifie la propriété EstSupprMvtComptesTiers de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Nullable<bool>> EstSupprMvtComptesTiersProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Nullable<bool>>("EstSupprMvtComptesTiers");

        /// <summary>
        /// Identifie la propriété EstSupprComptesTiers de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Nullable<bool>> EstSupprComptesTiersProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView, System.Nullable<bool>>("EstSupprComptesTiers");

        /// <summary>
        /// Identifie l'instance en cours de cet écran.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView> ParamHarmoANouveauClientPrestViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ParamHarmoANouveauClientPrest, ParamHarmoANouveauClientPrestView>();

        /// <summary>
        /// Obtient ou définit la valeur de la propriété CompteTransitoireId de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        /// <value>La valeur de la propriété CompteTransitoireId de l'écran ParamHarmoANouveauClientPrest.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteTransitoireId
        {
            get
            {
                return this.GetValue<System.Guid>(CompteTransitoireIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(CompteTransitoireIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété DossierId de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        /// <value>La valeur de la propriété DossierId de l'écran ParamHarmoANouveauClientPrest.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété ExerciceId de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        /// <value>La valeur de la propriété ExerciceId de l'écran ParamHarmoANouveauClientPrest.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                return this.GetValue<System.Guid>(ExerciceIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(ExerciceIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété CodeCollaborateur de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        /// <value>La valeur de la propriété CodeCollaborateur de l'écran ParamHarmoANouveauClientPrest.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeCollaborateur
        {
            get
            {
                return this.GetValue<string>(CodeCollaborateurProperty);
            }
            set
            {
                this.SetValue<string>(CodeCollaborateurProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété EstHarmoCompteClient de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        /// <value>La valeur de la propriété EstHarmoCompteClient de l'écran ParamHarmoANouveauClientPrest.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstHarmoCompteClient
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstHarmoCompteClientProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstHarmoCompteClientProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété EstHarmoCompteFournisseur de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        /// <value>La valeur de la propriété EstHarmoCompteFournisseur de l'écran ParamHarmoANouveauClientPrest.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstHarmoCompteFournisseur
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstHarmoCompteFournisseurProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstHarmoCompteFournisseurProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété EstSupprMvtComptesTiers de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        /// <value>La valeur de la propriété EstSupprMvtComptesTiers de l'écran ParamHarmoANouveauClientPrest.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSupprMvtComptesTiers
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstSupprMvtComptesTiersProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstSupprMvtComptesTiersProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété EstSupprComptesTiers de l'écran ParamHarmoANouveauClientPrest.
        /// </summary>
        /// <value>La valeur de la propriété EstSupprComptesTiers de l'écran ParamHarmoANouveauClientPrest.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSupprComptesTiers
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstSupprComptesTiersProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstSupprComptesTiersProperty, value);
            }
        }

        /// <summary>
        /// Obtient le libellé de la propriété LibelleCompteTransitoire de l'écran ParamHarmoANouveauClientPrest, cette propriété est en lecture seule.
        /// </summary>
        /// <value>Le libellé de la propriété LibelleCompteTransitoire de l'écran ParamHarmoANouveauClientPrest.</value>
        [DependOn(nameof(CompteTransitoireId))]        public string LibelleCompteTransitoire
        {
            get
            {
                string libelle = string.Empty;

                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> resultat = this.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(this.DossierId, this.ExerciceId, this.CompteTransitoireId);
                if (this.CheckBusinessResult(resultat) && resultat.Value != null)
                {
                    libelle = resultat.Value.CompteInfosExercice.Libelle;
                }

                return libelle;
            }
        }
        
        /// <summary>
        /// Obtient le libellé de la propriété SupprCompteApresModifRightType de l'écran ParamHarmoANouveauClientPrest, cette propriété est en lecture seule.
        /// </summary>
        /// <value>Le libellé de la propriété SupprCompteApresModifRightType de l'écran ParamHarmoANouveauClientPrest.</value>
        [DependOn(nameof(EstSupprMvtComptesTiers))]        public RightType SupprCompteApresModifRightType
        {
            get
            {
                RightType supprCompteApresModifRightType;
                if ((bool)EstSupprMvtComptesTiers)
                {
                    supprCompteApresModifRightType = RightType.Update;
                }
              
              else
              {
                supprCompteApresModifRightType = RightType.ReadOnly;
              }
              
              return supprCompteApresModifRightType;
            }
        }
    }
}
