namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage {
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;

    /// <summary>Classe de vue sur l'entité "DiffusionParametrageUI"</summary>
    public partial class DiffusionParametrageUIView {
    }
}
