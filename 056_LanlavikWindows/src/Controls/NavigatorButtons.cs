/*
 * Flag values for the buttons a module navigator shows; each member is its own bit, so callers can
 * combine them with bitwise OR, and the last three members are ready-made combinations.
 */
using System;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Boutons affichés par le navigateur d'un module.
    /// </summary>
    [Flags]
    public enum NavigatorButtons
    {
        None = 0,
        First = 0x1,
        Previous = 0x2,
        Next = 0x4,
        Last = 0x8,
        Append = 0x10,
        Delete = 0x20,
        Post = 0x40,
        Cancel = 0x80,
        Refresh = 0x100,
        PasteInExcel = 0x200,
        Search = 0x400,
        Edit = 0x800,
        View = 0x1000,
        FileCabinet = 0x2000,
        Customization = 0x4000,
        Dupliquer = 0x8000,
        NavigateButtons = First | Previous | Next | Last,
        AllButtons = NavigateButtons | Append | Delete | Post | Cancel | Refresh,
        /// <summary>
        /// No combination includes Search, Edit, View, FileCabinet, Customization or Dupliquer;
        /// these must be added one by one.
        /// </summary>
        AllButtonsForDataGrid = AllButtons | PasteInExcel
    }
}
