using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
    public partial class TerritoireTVAView : EntityViewBase<TerritoireTVA>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TerritoireTVA, TerritoireTVAView, string> CodeProperty = new EntityValueProperty<TerritoireTVA, TerritoireTVAView, string>(nameof(Code));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TerritoireTVA, TerritoireTVAView, bool?> EstEnvoyeProperty = new EntityValueProperty<TerritoireTVA, TerritoireTVAView, bool?>(nameof(EstEnvoye));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TerritoireTVA, TerritoireTVAView, string> LibelleProperty = new EntityValueProperty<TerritoireTVA, TerritoireTVAView, string>(nameof(Libelle));
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TerritoireTVA, TerritoireTVAView, int?> OrdreProperty = new EntityValueProperty<TerritoireTVA, TerritoireTVAView, int?>(nameof(Ordre));

        /// <summary>
        /// The code of Lanlavik.Compta.ComptaGenerale.TerritoireTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue<string>(CodeProperty); }
            set { SetValue<string>(CodeProperty, value); }
        }

        /// <summary>
        /// The estEnvoye of Lanlavik.Compta.ComptaGenerale.TerritoireTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstEnvoye
        {
            get { return GetValue<bool?>(EstEnvoyeProperty); }
            set { SetValue<bool?>(EstEnvoyeProperty, value); }
        }

        /// <summary>
        /// The libelle of Lanlavik.Compta.ComptaGenerale.TerritoireTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        /// <summary>
        /// The ordre of Lanlavik.Compta.ComptaGenerale.TerritoireTVA
        /// </summary>

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Ordre
        {
            get { return GetValue<int?>(OrdreProperty); }
            set { SetValue<int?>(OrdreProperty, value); }
        }
    }
}
