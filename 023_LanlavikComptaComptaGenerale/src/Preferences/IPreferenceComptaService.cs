using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>Interface du service IPreferenceComptaService.</summary>
    /// <typeparam name="TPreferenceEnum">Enum indiquant le type énuméré des identifiants de préférence.</typeparam>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IPreferenceComptaService<TPreferenceEnum> where TPreferenceEnum : struct
    {
        /// <summary>Charge la liste des préférences pour une catégorie.</summary>
        /// <param name="idCategorie">Identifiant de la préférence à afficher.</param>
        /// <returns>Liste des préférences.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        BusinessResult<List<PreferenceCompta<TPreferenceEnum>>> ChargerListePreferenceCompta(Guid idCategorie);
    }
}
