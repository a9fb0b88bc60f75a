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
    /// Interaction logic for VersionUIControl.xaml
    /// </summary>
    public partial class VersionUIControl : UIControl
    {
        /// <summary>
        /// The control keeps no data. Loading versions and their statuses is done through the named
        /// navigator and grid after construction.
        /// </summary>
        public VersionUIControl()
        {
            // Creates the navigator docked above the versions grid and the number, status and
            // label columns. The fields xVersions_Navigator, xVersions_DataGrid and the three
            // column fields are null until this returns, so wiring of the navigator or grid must
            // happen afterwards. The DockPanel gives the grid the space left below the navigator.
            InitializeComponent();
        }   
    }
}
