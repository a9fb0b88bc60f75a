using System.Collections.Generic;

namespace Lanlavik.Data
{
    /// <summary>
    /// Fournisseur de paramètres enregistrés en base, lus et écrits par leur chemin.
    /// </summary>
    public interface IParameterDatabaseDataProvider
    {
        /// <summary>
        /// Valeur du paramètre, null s'il n'est pas enregistré.
        /// </summary>
        string GetValueFromDatabase(string propertyPath);

        /// <summary>
        /// Enregistre les valeurs données par chemin.
        /// </summary>
        void SaveValuesToDatabase(Dictionary<string, string> propertiesToSave);
    }
}
