using System.Windows.Controls;
using CO.ComptaGenerale.Contracts;
using CO.ComptaGenerale.Entities;
using CO.ComptaGenerale.Rules;
using CO.ComptaGenerale.UIContracts;
using CO.ComptaGenerale.UIEntities;
using gio = GI.Common.Entities.Common;
using CFGIP.Entities;
using GI.Entities.Common;
using CO.Common.Rules;
using Lanlavik.WPFToolkit;
using System.Windows.Controls;
using IW.Framework;
using CO.ComptaGenerale.Client;
using IW.Windows;
using Lanlavik.Windows;
using IP.Framework;
using ZALNETRO.Data;
using CO.ComptaGenerale.Resources;
using CO.ComptaGenerale.UIBusiness;
using CFGIP.Services.Contracts.Entities;
using System.Windows.Forms;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Windows.Ink;
using System.Windows.Media.TextFormatting;
using System.Windows.Controls.Primitives;
using IO = System.IO;
using IW.Localization;
using Lanlavik.Remoting;
using Lanlavik.Remoting.Support;
using IW.Remoting;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Converters;
using GD.Application.RemotingContracts;
using ZALNETRO.Data.Common;
using CO.Common.Entities;
using IW.Framework;
using CO.ComptaGenerale.Client.Properties;
using Lanlavik.WPFVisifire.Charts;
using CO.Common.Accessors;
using CO.MoteurComptable.Entities;
using CO.MoteurComptable.Contracts;
using CO.Res.Unlocalized;
using IW.Windows.Prototype;
using CO.Common.UIContracts;
using CO.Common.UI;
using IW.ServiceModel;
using CO.Plateforme.Accesseurs;
using CO.ComptaGenerale.UIContracts;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIControls
{
    public partial class ListeReglementTiersLotUIControl : UIControl
    {
        /// <summary>
        /// List of settlement batches. The columns are declared in the markup, and nothing in this
        /// class fills the grid.
        /// </summary>
        public ListeReglementTiersLotUIControl()
        {
            // Builds the grid and its columns from the markup. The named columns exist only after
            // this call.
            InitializeComponent();
        }
    }
}
