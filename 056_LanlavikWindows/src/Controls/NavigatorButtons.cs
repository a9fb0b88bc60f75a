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
        Post = 0x20,
        Cancel = 0x40,
        Delete = 0x80,
        Refresh = 0x100,
        PasteInExcel = 0x200,
        Reset = 0x400,
        Print = 0x800,
        Find = 0x1000,
        Search = 0x2000,
        Edit = 0x4000,
        View = 0x8000,
        FileCabinet = 0x10000,
        Customization = 0x20000,
        Dupliquer = 0x40000,
        EnregistrerFermer = 0x80000,
        SaveAndCancel = Post | Cancel,
        NavigateButtons = First | Previous | Next | Last,
        AllButtons = NavigateButtons | Append | Post | Cancel | Delete | Refresh,
        AllButtonsForDataGrid = AllButtons | PasteInExcel,
        Default = AllButtons,
        Full = AllButtonsForDataGrid | Reset | Print | Find | Search | Edit | View | FileCabinet | Customization | Dupliquer | EnregistrerFermer
    }
}
