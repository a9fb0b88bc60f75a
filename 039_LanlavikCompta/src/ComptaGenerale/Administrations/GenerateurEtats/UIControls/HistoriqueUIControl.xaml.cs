using IWP = Lanlavik.Prototype;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.UIControls;
using Lanlavik.Windows.Metadata;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Messages;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controller;
using Lanlavik.Windows;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Data.Metadata;
using Lanlavik.Data.Rules;
using Lanlavik.Windows.Utility;
using Lanlavik.Windows.Controls.DataGridControls;
using Lanlavik.Windows.UIConverters;
using Lanlavik.Windows.UIConverters.DataGridConverters;
using Lanlavik.Windows.Messages.Core.Task;
using Lanlavik.Data.Rules.Errors;
using Lanlavik.Windows.Messages.Core.Model;
using System.Windows.Threading;
using GIBus.RemotingContracts.RemotingVersion2_01;
using GIBus.RemotingContracts.RemotingVersion2_20;
using GIBus.Common;
using GIBus.Common.BusinessLogic;
using GIBus.Common.BusinessLogic.Algo.AppRights;
using GIBus.Common.BusinessLogic.Exceptions;
using GIBus.Common.Contract;
using GIBus.Common.Contract.Data;
using GIBus.Common.Contract.Transform;
using GIBus.Common.Converter;
using GIBus.Common.Data;
using GIBus.Common.Data.Cache;
using GIBus.Common.GIDS;
using GIBus.Common.GITransform;
using GIBus.Common.Logging;
using GIBus.Common.MetaData;
using GIBus.Common.Tools;
using GIBus.Common.Type;
using GIBus.Common.Utility;
using GIBus.Common.Utility.Serialization.Converter;
using GIBus.GIFramework;
using GIBus.GIOrb;
using GIBus.GIPersist;
using GIBus.GIPersist.Data;
using GIBus.GIPersist.Data.Rules;
using GIBus.GIPersist.Data.Rules.ContractDefinition;
using GIBus.GIPersist.GIDS;
using GIBus.GIPersist.GIExtService.Service;
using GIBus.GIPersist.GIServer;
using GIBus.GIPersist.MetaData;
using GIBus.GIScheduling;
using Lanlavik.CFGIP.Common;
using Lanlavik.Windows.Common.PageBlock;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
    /// <summary>
    /// Interaction logic for HistoriqueUIControl.xaml
    /// </summary>
    public partial class HistoriqueUIControl : UIControl
    {
        public HistoriqueUIControl()
        {
            // Must run before any named column is touched. xDateModif, xAuteur, xNoBug, xVersion
            // and xDescription stay null until it returns, and the static visibility getter is
            // called during this call.
            InitializeComponent();
        }

        #region Static Properties

        /// <summary>
        /// Static and not a dependency property, because XAML references it through x:Static, which
        /// needs a static member and cannot bind to an instance. Making it an instance property
        /// would break the markup reference to HistoriqueUIControl.VisibiliteColonneNoBug.
        /// </summary>
        public static Visibility VisibiliteColonneNoBug
        {
            get
            {
                // x:Static reads this value once, when the XAML is parsed in InitializeComponent,
                // so the column's visibility reflects the domain of the default context at the
                // moment the control is built. A later change of domain will not show or hide the
                // column until a new control is created.
                if (Lanlavik.CFGIP.Common.Rules.DomaineRules.EstDomaineLanlavik(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdDomaine))
                {
                    // The bug-number column is shown only when EstDomaineLanlavik accepts the
                    // current domain identifier.
                    return Visibility.Visible;
                }
                else
                {
                    // Collapsed rather than Hidden, so the column takes no width in the grid for
                    // any other domain.
                    return Visibility.Collapsed;
                }
            }
        }

        #endregion Static Properties

    }
}
