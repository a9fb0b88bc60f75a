using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Data.Query;
using Lanlavik.Data.Rules;
using Lanlavik.Exceptions;
using Lanlavik.Security;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls.Commands;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using CFGIP.LocationsModel.Entities;


namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
}
