namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using CodeDom = System.CodeDom;

    public partial class NatureOperationTypeDossierFaitTVAView : EntityViewBase<NatureOperationTypeDossierFaitTVA>
    {
    }
}
