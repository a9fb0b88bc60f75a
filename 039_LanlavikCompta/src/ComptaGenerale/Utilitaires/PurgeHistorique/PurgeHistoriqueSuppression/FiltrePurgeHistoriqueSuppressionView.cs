using Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique.PurgeHistoriqueSuppression
{
    public class FiltrePurgeHistoriqueSuppressionView : EntityViewBase<FiltrePurgeHistoriqueSuppression>
    {
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltrePurgeHistoriqueSuppression, FiltrePurgeHistoriqueSuppressionView> FiltrePurgeHistoriqueSuppressionViewInstance = new EntityInstanceProperty<FiltrePurgeHistoriqueSuppression, FiltrePurgeHistoriqueSuppressionView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltrePurgeHistoriqueSuppression, FiltrePurgeHistoriqueSuppressionView, Nullable<DateTime>> DatePurgeProperty = new EntityValueProperty<FiltrePurgeHistoriqueSuppression, FiltrePurgeHistoriqueSuppressionView, Nullable<DateTime>>("DatePurge");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltrePurgeHistoriqueSuppression, FiltrePurgeHistoriqueSuppressionView, TypeDonneePurge> TypeDonneePurgeProperty = new EntityValueProperty<FiltrePurgeHistoriqueSuppression, FiltrePurgeHistoriqueSuppressionView, TypeDonneePurge>("TypeDonneePurge");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DatePurge
        {
            get
            {
                return this.GetValue(DatePurgeProperty);
            }
            set
            {
                this.SetValue(DatePurgeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDonneePurge TypeDonneePurge
        {
            get
            {
                return this.GetValue(TypeDonneePurgeProperty);
            }
            set
            {
                this.SetValue(TypeDonneePurgeProperty, value);
            }
        }
    }
}
