using System;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Éléments d'une grille maître synchronisés sur ses grilles esclaves.
    /// </summary>
    [Flags]
    public enum MasterDataGridSynchronizationOptions
    {
        None = 0,
        ColumnsVisibility = 0x1,
        ColumnsWidth = 0x2,
        ColumnsDisplayIndex = 0x4,
        SortColumns = 0x8,
        GroupColumns = 0x10,
        FrozenColumnCount = 0x20,
        HorizontalScroll = 0x40,
        VerticalScroll = 0x80,
        CurrentIndex = 0x100,
        OverrideRightType = 0x200
    }
}
