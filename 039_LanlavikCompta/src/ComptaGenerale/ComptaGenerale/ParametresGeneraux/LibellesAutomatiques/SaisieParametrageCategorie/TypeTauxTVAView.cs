using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie
{
    /// <summary>
    /// Modèle de données pour l'entité métier TypeTauxTVA
    /// </summary>
    public class TypeTauxTVAView : EntityViewBase<TypeTauxTVA>
    {
        /// <summary>
        /// Modèle d'instance d'entité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<TypeTauxTVA, TypeTauxTVAView> TypeTauxTVAViewInstance = new EntityInstanceProperty<TypeTauxTVA, TypeTauxTVAView>();

        /// <summary>
        /// Modèle de propriété pour le champ Code
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> CodeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("Code");

        /// <summary>
        /// Modèle de propriété pour le champ Date de début de validité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?> DateDebutValiditeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?>("DateDebutValidite");

        /// <summary>
        /// Modèle de propriété pour le champ Date de fin de validité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?> DateFinValiditeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?>("DateFinValidite");

        /// <summary>
        /// Modèle de propriété pour le champ Est envoyé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, bool?> EstEnvoyeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, bool?>("EstEnvoye");

        /// <summary>
        /// Modèle de propriété pour le champ Libelle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> LibelleProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("Libelle");

        /// <summary>
        /// Modèle de propriété pour le champ Code du territoire TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> TerritoireTVACodeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("TerritoireTVACode");

        /// <summary>
        /// Modèle de propriété pour la liste des valeurs de taux de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<TypeTauxTVA, TypeTauxTVAView, ValeurTauxTVA, ValeurTauxTVAView> ListeValeurTauxTVAProperty = new EntityListProperty<TypeTauxTVA, TypeTauxTVAView, ValeurTauxTVA, ValeurTauxTVAView>("ListeValeurTauxTVA");

        /// <summary>
        /// Code du type de taux de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue(CodeProperty);
            }
            set
            {
                base.SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Date de début de validité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebutValidite
        {
            get
            {
                return base.GetValue(DateDebutValiditeProperty);
            }
            set
            {
                base.SetValue(DateDebutValiditeProperty, value);
            }
        }

        /// <summary>
        /// Date de fin de validité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFinValidite
        {
            get
            {
                return base.GetValue(DateFinValiditeProperty);
            }
            set
            {
                base.SetValue(DateFinValiditeProperty, value);
            }
        }

        /// <summary>
        /// Indique si le type de taux de TVA est envoyé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstEnvoye
        {
            get
            {
                return base.GetValue(EstEnvoyeProperty);
            }
            set
            {
                base.SetValue(EstEnvoyeProperty, value);
            }
        }

        /// <summary>
        /// Libellé du type de taux de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue(LibelleProperty);
            }
            set
            {
                base.SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Code du territoire TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TerritoireTVACode
        {
            get
            {
                return base.GetValue(TerritoireTVACodeProperty);
            }
            set
            {
                base.SetValue(TerritoireTVACodeProperty, value);
            }
        }

        /// <summary>
        /// Liste des valeurs de taux de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ValeurTauxTVAView> ListeValeurTauxTVA
        {
            get
            {
                return base.GetValue(ListeValeurTauxTVAProperty);
            }
        }
    }
}
