using System;
using Lanlavik.Data;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Sauvegarde de l'état d'un objet (une entité) : une copie profonde est prise à la construction et
    /// <see cref="Restore"/> remet ses valeurs dans l'objet, ce qui annule les modifications faites depuis.
    /// </summary>
    public sealed class ObjectBackupManager
    {
        private readonly object _objectToSave;
        private object _backup;

        /// <summary>
        /// Sauvegarde l'état de l'objet donné.
        /// </summary>
        /// <param name="objectToSave">Objet dont l'état est sauvegardé</param>
        public ObjectBackupManager(object objectToSave)
        {
            if (objectToSave == null)
            {
                throw new ArgumentNullException("objectToSave");
            }
            _objectToSave = objectToSave;
            _backup = CloneableManager.DeepCopy(objectToSave);
        }

        /// <summary>
        /// Remet dans l'objet l'état sauvegardé (les abonnés à ses événements restent).
        /// </summary>
        /// <param name="keepBackup">Vrai pour garder la sauvegarde et pouvoir restaurer à nouveau ; faux pour
        /// la libérer, une restauration suivante ne faisant alors plus rien.</param>
        public void Restore(bool keepBackup)
        {
            if (_backup == null)
            {
                return;
            }
            // The object receives copies of the saved values, so the backup stays unchanged by later edits.
            CloneableManager.DeepCopy(_backup, _objectToSave);
            if (!keepBackup)
            {
                _backup = null;
            }
        }
    }
}
