namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLot
{

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;

    /// <summary>
    /// ParamCaracteristiqueEtatView description.
    /// </summary>
    public class ParamCaracteristiqueEtatView
        : EntityViewBase<ParamCaracteristiqueEtat>
    {
        /// <summary>
        /// EstModifiablePourDomaine property definition
        /// Est Modifiable Pour Domaine
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.Nullable<global::System.Boolean>> EstModifiablePourDomaineProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.Nullable<global::System.Boolean>>("EstModifiablePourDomaine");

        /// <summary>
        /// ProprieteCaracteristique property definition
        /// Propriété Caractéristique
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.Object> ProprieteCaracteristiqueProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.Object>("ProprieteCaracteristique");

        /// <summary>
        /// TitreRegroupement property definition
        /// Titre Regroupement
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.String> TitreRegroupementProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.String>("TitreRegroupement");

        /// <summary>
        /// TypeEnum property definition
        /// Type Enum
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.String> TypeEnumProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.String>("TypeEnum");

        /// <summary>
        /// ValeurDomaine property definition
        /// Valeur Domaine
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.Object> ValeurDomaineProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.Object>("ValeurDomaine");

        /// <summary>
        /// ValeurStandard property definition
        /// Valeur Standard
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.Object> ValeurStandardProperty = new EntityValueProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, global::System.Object>("ValeurStandard");

        /// <summary>
        /// ParamCaracteristiqueEtatViewInstance property definition
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> ParamCaracteristiqueEtatViewInstance = new EntityInstanceProperty<ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>();

        /// <summary>
        /// EstModifiablePourDomaine property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Boolean> EstModifiablePourDomaine
        {
            get
            {
                return GetValue<global::System.Nullable<global::System.Boolean>>(EstModifiablePourDomaineProperty);
            }
            set
            {
                SetValue<global::System.Nullable<global::System.Boolean>>(EstModifiablePourDomaineProperty, value);
            }
        }

        /// <summary>
        /// ProprieteCaracteristique property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Object ProprieteCaracteristique
        {
            get
            {
                return GetValue<global::System.Object>(ProprieteCaracteristiqueProperty);
            }
            set
            {
                SetValue<global::System.Object>(ProprieteCaracteristiqueProperty, value);
            }
        }

        /// <summary>
        /// TitreRegroupement property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.String TitreRegroupement
        {
            get
            {
                return GetValue<global::System.String>(TitreRegroupementProperty);
            }
            set
            {
                SetValue<global::System.String>(TitreRegroupementProperty, value);
            }
        }

        /// <summary>
        /// TypeEnum property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.String TypeEnum
        {
            get
            {
                return GetValue<global::System.String>(TypeEnumProperty);
            }
            set
            {
                SetValue<global::System.String>(TypeEnumProperty, value);
            }
        }

        /// <summary>
        /// ValeurDomaine property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Object ValeurDomaine
        {
            get
            {
                return GetValue<global::System.Object>(ValeurDomaineProperty);
            }
            set
            {
                SetValue<global::System.Object>(ValeurDomaineProperty, value);
            }
        }

        /// <summary>
        /// ValeurStandard property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Object ValeurStandard
        {
            get
            {
                return GetValue<global::System.Object>(ValeurStandardProperty);
            }
            set
            {
                SetValue<global::System.Object>(ValeurStandardProperty, value);
            }
        }

    }

}
