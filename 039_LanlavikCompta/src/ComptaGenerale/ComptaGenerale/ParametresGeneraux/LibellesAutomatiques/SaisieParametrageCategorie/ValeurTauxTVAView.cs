using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie
{
    /// <summary>
    /// Modèle de données pour l'entité métier ValeurTauxTVA
    /// </summary>
    public class ValeurTauxTVAView : EntityViewBase<ValeurTauxTVA>
    {
        /// <summary>
        /// Modèle d'instance d'entité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ValeurTauxTVA, ValeurTauxTVAView> ValeurTauxTVAViewInstance = new EntityInstanceProperty<ValeurTauxTVA, ValeurTauxTVAView>();

        /// <summary>
        /// Modèle de propriété pour le champ Date de début officielle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, DateTime?> DateDebutOfficielleProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, DateTime?>("DateDebutOfficielle");

        /// <summary>
        /// Modèle de propriété pour le champ Date de fin officielle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, DateTime?> DateFinOfficielleProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, DateTime?>("DateFinOfficielle");

        /// <summary>
        /// Modèle de propriété pour le champ Taux
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, decimal?> TauxProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, decimal?>("Taux");

        /// <summary>
        /// Date de début officielle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebutOfficielle
        {
            get
            {
                return base.GetValue(DateDebutOfficielleProperty);
            }
            set
            {
                base.SetValue(DateDebutOfficielleProperty, value);
            }
        }

        /// <summary>
        /// Date de fin officielle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFinOfficielle
        {
            get
            {
                return base.GetValue(DateFinOfficielleProperty);
            }
            set
            {
                base.SetValue(DateFinOfficielleProperty, value);
            }
        }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Taux
        {
            get
            {
                return base.GetValue(TauxProperty);
            }
            set
            {
                base.SetValue(TauxProperty, value);
            }
        }

        /// <summary>
        /// Modèle de propriété pour le champ Code du type de taux de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, string> TypeTauxTVACodeProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, string>("TypeTauxTVACode");
        /// <summary>
        /// Code du type de taux de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TypeTauxTVACode
        {
            get
            {
                return base.GetValue(TypeTauxTVACodeProperty);
            }
            set
            {
                base.SetValue(TypeTauxTVACodeProperty, value);
            }
        }

    }
}
