using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Arguments de la demande de l'objet à sauvegarder : un abonné peut remplacer l'objet proposé.
    /// </summary>
    public class ObjectToSaveEventArgs : EventArgs
    {
        public ObjectToSaveEventArgs(object objectToSave)
        {
            ObjectToSave = objectToSave;
        }

        /// <summary>
        /// Objet à sauvegarder.
        /// </summary>
        public object ObjectToSave { get; set; }
    }
}
