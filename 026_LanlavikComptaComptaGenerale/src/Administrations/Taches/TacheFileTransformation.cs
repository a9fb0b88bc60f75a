/*
 * Converts the parameters for adding a task to the queue into the data layer's
 * AddTaskInQueueParameters, copying the id, command and parameters and decrypting the token.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Taches.Constantes;
using Lanlavik.Data;
using Lanlavik.Data.Task;
using Lanlavik.Security.Cryptography;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches
{
    /// <summary>
    /// Classe de conversion d'entités
    /// </summary>
    public static class TacheFileTransformation
    {
        #region AjouterTacheFileParametersVersAddTaskInQueueParameters
        public static AddTaskInQueueParameters AjouterTacheFileParametersVersAddTaskInQueueParameters(AjouterTacheFileParameters param)
        {
            // The token arrives encrypted and is decrypted with SymetricCryptography, with this
            // method's name passed as a fixed second argument; the other fields pass through
            // unchanged.
            var toReturn = new AddTaskInQueueParameters()
            {
                TaskId = param.IdTache,
                LaunchingCommand = param.CommandeLancement,
                LaunchingParameters = param.ParametresLancement,
                Token = SymetricCryptography.DecryptString(param.Token, "AjouterTacheFileParametersVersAddTaskInQueueParameters")         
            };

            return toReturn;
        }
        #endregion
    }
}
