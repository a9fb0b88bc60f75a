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
    /// Interaction logic for SaisieVersionUIControl.xaml
    /// </summary>
    public partial class SaisieVersionUIControl : UIControl
    {
        /// <summary>
        /// The control holds no state of its own. Whatever fills the form or reads what the user
        /// entered works through the named elements in the markup.
        /// </summary>
        public SaisieVersionUIControl()
        {
            // Builds the three-row grid of labels and inputs for base version, version number and
            // label. The named fields, such as xVersionBaseLookup, xNumeroVersionTextBox and
            // xLibelleTextBox, are only assigned by this call, so any code that reads or fills
            // them must run after it. Each label sits in column 0 of the same row as its input in
            // column 1, so adding a field means adding a RowDefinition as well as both elements.
            InitializeComponent();
        }
    }
}
