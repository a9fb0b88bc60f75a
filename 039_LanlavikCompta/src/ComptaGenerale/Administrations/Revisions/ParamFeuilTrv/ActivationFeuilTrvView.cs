using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv
{
    /// <summary>
    /// Représente la couche de présentation d'une ActivationFeuilTrv
    /// </summary>
    public class ActivationFeuilTrvView : EntityViewBase<ActivationFeuilTrv>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ActivationFeuilTrv, ActivationFeuilTrvView> ActivationFeuilTrvViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, int?> DomaineActivationIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, bool?> EstActifSurDomaineProperty;

        static ActivationFeuilTrvView()
        {
            ActivationFeuilTrvViewInstance = new EntityInstanceProperty<ActivationFeuilTrv, ActivationFeuilTrvView>();
            DomaineActivationIdProperty = new EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, int?>("DomaineActivationId");
            EstActifSurDomaineProperty = new EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, bool?>("EstActifSurDomaine");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineActivationId
        {
            get { return GetValue<int?>(DomaineActivationIdProperty); }
            set { SetValue<int?>(DomaineActivationIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActifSurDomaine
        {
            get { return GetValue<bool?>(EstActifSurDomaineProperty); }
            set { SetValue<bool?>(EstActifSurDomaineProperty, value); }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ActivationFeuilTrvView() : base() { }
    }
}
