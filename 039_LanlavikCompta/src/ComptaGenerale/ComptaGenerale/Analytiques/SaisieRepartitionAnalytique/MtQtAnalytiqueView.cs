using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique
{
    [PrincipalEntityView(typeof(IMtQtAnalytiqueView))]
    [PrincipalEntity(typeof(IMtQtAnalytique))]
    [BelongsToDomain(typeof(ComptaGeneraleDomain))]
    public class MtQtAnalytiqueView : EntityViewBase<MtQtAnalytique>
    {
        #region Properties

        [ResourceDescription(
            Name = nameof(MtQtAnalytiqueViewInstance),
            ResourceKind = ResourceKinds.LocalString,
            ResourceFile = Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.Module,
            ResourceReference = Lanlavik.Compta.ComptaGenerale.Analytiques.ComptaGeneraleAnalytiquesReferences.SaisieRepartitionAnalytique.MtQtAnalytiqueView)]
        [ModifyBinding(Visible = ModifyBindingType.None)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<MtQtAnalytique, MtQtAnalytiqueView> MtQtAnalytiqueViewInstance;

        [ResourceDescription(CanDisplay = false)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, Decimal?> MontantProperty;

        [ResourceDescription(CanDisplay = false)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, Decimal?> Quantite1Property;

        [ResourceDescription(CanDisplay = false)]
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, Decimal?> Quantite2Property;

        #endregion

        #region Constructors
        static MtQtAnalytiqueView()
        {
            MtQtAnalytiqueViewInstance =
                new EntityInstanceProperty<MtQtAnalytique, MtQtAnalytiqueView>();
            MontantProperty =
                new EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, Decimal?>("Montant");
            Quantite1Property =
                new EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, Decimal?>("Quantite1");
            Quantite2Property =
                new EntityValueProperty<MtQtAnalytique, MtQtAnalytiqueView, Decimal?>("Quantite2");
        }

        public MtQtAnalytiqueView()
        {
            ComptaViewHelper.Montant.ParametrerPropertyMontant<MtQtAnalytique, MtQtAnalytiqueView>(MontantProperty);
            Numerique.ParametrerPropertyQuantite<MtQtAnalytique, MtQtAnalytiqueView>(Quantite1Property);
            Numerique.ParametrerPropertyQuantite<MtQtAnalytique, MtQtAnalytiqueView>(Quantite2Property);
        }

        #endregion

        #region Instance Properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Decimal? Montant
        {
            get
            {
                return GetValue(MontantProperty);
            }
            set
            {
                SetValue(MontantProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Decimal? Quantite1
        {
            get
            {
                return GetValue(Quantite1Property);
            }
            set
            {
                SetValue(Quantite1Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Decimal? Quantite2
        {
            get
            {
                return GetValue(Quantite2Property);
            }
            set
            {
                SetValue(Quantite2Property, value);
            }
        }

        #endregion
    }
}
