using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using IO = System.IO;
using IW.Localization;
using Lanlavik.Remoting;
using Lanlavik.Remoting.Support;
using IW.Remoting;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Converters;
using GD.Application.RemotingContracts;
using ZALNETRO.Data.Common;
using CFGIP.General.Entities;
using CO.Common.Entities;
using CO.Common.UI.Toolbars;
using IW.Framework;
using Lanlavik.WPFToolkit;
using CO.ComptaGenerale.Entities;
using CO.ComptaGenerale.UIEntities;
using CO.ComptaGenerale.UIContracts;
using CO.ComptaGenerale.Rules;
using CO.ComptaGenerale.UIRules;
using CO.ComptaGenerale.Client.Properties;
using Lanlavik.WPFVisifire.Charts;
using CO.Common.Accessors;
using CO.MoteurComptable.Entities;
using CO.MoteurComptable.Contracts;
using CO.Res.Unlocalized;
using IW.Windows.Prototype;
using ZALNETRO.Data;
using CO.Common.UIContracts;
using CO.Common.UI;
using IW.ServiceModel;
using CO.Plateforme.Accesseurs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIControls
{
    public partial class FooterReglementTiersUIControl : UIControl
    {
        /// <summary>
        /// Footer showing the number of due items, debit and credit totals and balances. The values
        /// are filled in from outside through the named text blocks.
        /// </summary>
        public FooterReglementTiersUIControl()
        {
            // Creates the named text blocks. Before this call they are null, and anything that
            // writes footer values would fail.
            InitializeComponent();
        }
    }
}
