/*
 * Holds the state type and form type for an advanced-criteria UI control, so that code holding the
 * control can read or set which state and form the criteria apply to.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIControls
{
  /// <summary>
  /// Both properties are plain auto-properties with no change notification, so setting them after
  /// the control is displayed does not by itself refresh anything.
  /// </summary>
  public class CriteresAvancesUIControlBase : UIControl
  {
    /// <summary>
    /// Type de l'état
    /// </summary>
    public TypeEtat TypeEtat { get; set; }

    /// <summary>
    /// Type de la forme
    /// </summary>
    public TypeForme TypeForme { get; set; }
  }
}
