namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    /// <summary>
    /// Vue de l'entité <see cref="ArbreEtat.ParamCaracteristiqueEtat" /> pour l'application.
    /// </summary>
    public class ParamCaracteristiqueEtatView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat>
    {
        
        /// <summary>
        ///Description de la propriété de valeur d'instance
        ///pour <see cref = "ParamCaracteristiqueEtatView" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView> ParamCaracteristiqueEtatViewInstance = new EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView>();
        
        /// <summary>
        ///Description de la propriété de valeur d'entité
        ///pour <see cref = "ParamCaracteristiqueEtatView.EstModifiablePourDomaine" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, System.Nullable<bool>> EstModifiablePourDomaineProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, System.Nullable<bool>>("EstModifiablePourDomaine");

        /// <summary>
        ///Description de la propriété de valeur d'entité
        ///pour <see cref = "ParamCaracteristiqueEtatView.ProprieteCaracteristique" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object> ProprieteCaracteristiqueProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object>("ProprieteCaracteristique");

        /// <summary>
        ///Description de la propriété de valeur d'entité
        ///pour <see cref = "ParamCaracteristiqueEtatView.TitreRegroupement" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string> TitreRegroupementProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string>("TitreRegroupement");

        /// <summary>
        ///Description de la propriété de valeur d'entité
        ///pour <see cref = "ParamCaracteristiqueEtatView.TypeEnum" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string> TypeEnumProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, string>("TypeEnum");

        /// <summary>
        ///Description de la propriété de valeur d'entité
        ///pour <see cref = "ParamCaracteristiqueEtatView.ValeurDomaine" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object> ValeurDomaineProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object>("ValeurDomaine");

        /// <summary>
        ///Description de la propriété de valeur d'entité
        ///pour <see cref = "ParamCaracteristiqueEtatView.ValeurStandard" />.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object> ValeurStandardProperty = new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamCaracteristiqueEtat, ParamCaracteristiqueEtatView, object>("ValeurStandard");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstModifiablePourDomaine
        {
            get
            {
                return GetValue(EstModifiablePourDomaineProperty);
            }
            set
            {
                SetValue(EstModifiablePourDomaineProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public object ProprieteCaracteristique
        {
            get
            {
                return GetValue(ProprieteCaracteristiqueProperty);
            }
            set
            {
                SetValue(ProprieteCaracteristiqueProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TitreRegroupement
        {
            get
            {
                return GetValue(TitreRegroupementProperty);
            }
            set
            {
                SetValue(TitreRegroupementProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TypeEnum
        {
            get
            {
                return GetValue(TypeEnumProperty);
            }
            set
            {
                SetValue(TypeEnumProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public object ValeurDomaine
        {
            get
            {
                return GetValue(ValeurDomaineProperty);
            }
            set
            {
                SetValue(ValeurDomaineProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public object ValeurStandard
        {
            get
            {
                return GetValue(ValeurStandardProperty);
            }
            set
            {
                SetValue(ValeurStandardProperty, value);
            }
        }
    }
}
