using System;
using System.IO;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur
{
    /// <summary>
    /// Contrat du receveur des préférences
    /// </summary>
    public interface IReceveurPreferencesUtilisateur
    {
        /// <summary>
        /// recevoir les préférences utilisateur
        /// paramétrées dans la plateforme
        /// </summary>
        /// <returns></returns>
        BusinessResult<StreamReader> RecevoirPreferencesUtilisateur(Int32 domaineId);

        /// <summary>
        /// Enregistrer les préférences utilisateur
        /// de la plateforme en cabiniet
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        BusinessResult EnregistrerPreferencesUtilisateur(StreamReader streamReader, Int32 domaineId);
    }
}
