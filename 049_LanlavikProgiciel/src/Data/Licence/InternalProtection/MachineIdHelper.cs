using System;

namespace Lanlavik.Progiciel.Data.Licence.InternalProtection
{
    /// <summary>
    /// Identifiants de machine particuliers.
    /// </summary>
    public static class MachineIdHelper
    {
        /// <summary>
        /// Identifiant que le service des licences rend pour une machine distante (session à distance),
        /// dont les licences ne sont pas enregistrées sur le poste.
        /// </summary>
        public static readonly Guid DistantMachineId = new Guid("ffffffff-ffff-ffff-ffff-ffffffffffff");
    }
}
