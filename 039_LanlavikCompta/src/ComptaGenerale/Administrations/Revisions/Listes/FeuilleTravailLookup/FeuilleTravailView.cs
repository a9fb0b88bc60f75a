using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.CFGIP.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes.FeuilleTravailLookup
{
    public class FeuilleTravailView : EntityViewBase<FeuilleTravail>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityInstanceProperty<FeuilleTravail, FeuilleTravailView> FeuilleTravailViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid> IdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid> IdFonctionnelProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilleTravail, FeuilleTravailView, string> CodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilleTravail, FeuilleTravailView, string> LibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilleTravail, FeuilleTravailView, Nullable<int>> DomaineIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid> PerimetreIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilleTravail, FeuilleTravailView, Nullable<DateTime>> DateModificationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<FeuilleTravail, FeuilleTravailView, TypeFeuilTrv> TypeFeuilleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityListProperty<FeuilleTravail, FeuilleTravailView, ActivationFeuilTrv, ActivationFeuilTrvView> ListeEtatActivationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityListProperty<FeuilleTravail, FeuilleTravailView, VersionFeuilTrv, VersionFeuilTrvView> ListeVersionProperty;

        static FeuilleTravailView()
        {
            FeuilleTravailViewInstance = new EntityInstanceProperty<FeuilleTravail, FeuilleTravailView>();
            IdProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid>("Id");
            IdFonctionnelProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid>("IdFonctionnel");
            CodeProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, string>("Code");
            LibelleProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, string>("Libelle");
            DomaineIdProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, Nullable<int>>("DomaineId");
            PerimetreIdProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid>("PerimetreId");
            DateModificationProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, Nullable<DateTime>>("DateModification");
            TypeFeuilleProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, TypeFeuilTrv>("TypeFeuille");
            ListeEtatActivationProperty = new EntityListProperty<FeuilleTravail, FeuilleTravailView, ActivationFeuilTrv, ActivationFeuilTrvView>("ListeEtatActivation");
            ListeVersionProperty = new EntityListProperty<FeuilleTravail, FeuilleTravailView, VersionFeuilTrv, VersionFeuilTrvView>("ListeVersion");
        }

        public string LibellePerimetre
        {
            get
            {
                BusinessResult<string> businessResult = ((IObjectProvider)base.Module).InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(PerimetreId);
                base.CheckBusinessResult(businessResult);
                if (businessResult.IsSuccess && businessResult.Value != null)
                    return businessResult.Value;
                return string.Empty;
            }
        }


        public string LookupInfobulleCommentaire
        {
            get
            {
                if (ListeVersion != null && ListeVersion.Any())
                {
                    if (ListeVersion.Any(version => version.Statut.Equals(StatutVersionProgTravail.Developpement)))
                    {
                        return Lanlavik.Data.RTFHelper.RTFToText(ListeVersion.Where(version => version.Statut.Equals(StatutVersionProgTravail.Developpement)).First().Aide);
                    }
                }
                return string.Empty;
            }
        }

        public string LookupImagePossedeCommentaire
        {
            get 
            { 
                if (string.IsNullOrEmpty(LookupInfobulleCommentaire))
                {
                    return string.Empty;
                }
                else
                {
                    return "IconeCommentaire";
                }
            }
        }

        public bool EstActif
        {
            get
            {
                if (ListeEtatActivation != null && !ListeEtatActivation.Count.Equals(0))
                {
                    if (ListeEtatActivation.Any(etat => etat.DomaineActivationId.Equals(ClientContext.Current.DomainId)))
                    {
                        return ListeEtatActivation.Where(etat => etat.DomaineActivationId.Equals(ClientContext.Current.DomainId)).First().Entity.EstActifSurDomaine;
                    }
                }
                return true;
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return base.GetValue(IdProperty);
            }
            set
            {
                base.SetValue(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid IdFonctionnel
        {
            get
            {
                return base.GetValue(IdFonctionnelProperty);
            }
            set
            {
                base.SetValue(IdFonctionnelProperty, value);
            }
        }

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

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> DomaineId
        {
            get
            {
                return base.GetValue(DomaineIdProperty);
            }
            set
            {
                base.SetValue(DomaineIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get
            {
                return base.GetValue(PerimetreIdProperty);
            }
            set
            {
                base.SetValue(PerimetreIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateModification
        {
            get
            {
                return base.GetValue(DateModificationProperty);
            }
            set
            {
                base.SetValue(DateModificationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeFeuilTrv TypeFeuille
        {
            get
            {
                return base.GetValue(TypeFeuilleProperty);
            }
            set
            {
                base.SetValue(TypeFeuilleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ActivationFeuilTrvView> ListeEtatActivation
        {
            get
            {
                return base.GetValue(ListeEtatActivationProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<VersionFeuilTrvView> ListeVersion
        {
            get
            {
                return base.GetValue(ListeVersionProperty);
            }
        }

        public FeuilleTravailView()
        {
        }
    }
}
