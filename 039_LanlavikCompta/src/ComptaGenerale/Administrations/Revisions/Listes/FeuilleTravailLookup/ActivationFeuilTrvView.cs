using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes.FeuilleTravailLookup
{
    public class ActivationFeuilTrvView : EntityViewBase<ActivationFeuilTrv>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityInstanceProperty<ActivationFeuilTrv, ActivationFeuilTrvView> ActivationFeuilTrvViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, Nullable<int>> DomaineActivationIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, Nullable<bool>> EstActifSurDomaineProperty;

        static ActivationFeuilTrvView()
        {
            ActivationFeuilTrvViewInstance = new EntityInstanceProperty<ActivationFeuilTrv, ActivationFeuilTrvView>();
            DomaineActivationIdProperty = new EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, Nullable<int>>("DomaineActivationId");
            EstActifSurDomaineProperty = new EntityValueProperty<ActivationFeuilTrv, ActivationFeuilTrvView, Nullable<bool>>("EstActifSurDomaine");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> DomaineActivationId
        {
            get
            {
                return base.GetValue(DomaineActivationIdProperty);
            }
            set
            {
                base.SetValue(DomaineActivationIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstActifSurDomaine
        {
            get
            {
                return base.GetValue(EstActifSurDomaineProperty);
            }
            set
            {
                base.SetValue(EstActifSurDomaineProperty, value);
            }
        }

        public ActivationFeuilTrvView()
        {
        }
    }
}
