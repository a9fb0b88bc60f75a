#region Using

using System;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Argument de l'evenement de fermeture du module
    /// </summary>
    internal class SaisiePrefTransfPSModuleCloseEventArgs : EventArgs
    {
    }
}
