using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// ValoriserListeModule
  /// </summary>
  public partial class ValoriserListeModule : UIListModule<ContenuMenuCategorie,ContenuMenuCategorieView>
  {
    #region Public properties
    /// <summary>
    /// Obtient ou définit AfficherEcran.
    /// </summary>
    public Action<NupleView> AfficherEcran { get; set; }

    /// <summary>
    /// Obtient ou définit CloseAll.
    /// </summary>
    public Func<bool> CloseAll { get; set; }

    #endregion
  }

}
