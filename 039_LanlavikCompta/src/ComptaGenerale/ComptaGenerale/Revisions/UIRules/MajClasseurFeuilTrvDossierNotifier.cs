using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules
{
    /// <summary>
    /// Classe de définition du notifier pour l'événement et la mise à jour des dossiers de travail.
    /// </summary>
    public static class MajClasseurFeuilTrvDossierNotifier
    {
        /// <summary>
        /// Lazily created and not locked. Two threads reading Description first at the same time
        /// could each create a description.
        /// </summary>
        private static ObjectDescription<UINotifier<MajClasseurFeuilTrvDossierEventArgs>> _description;

        /// <summary>Description du composant.</summary>
        public static ObjectDescription<UINotifier<MajClasseurFeuilTrvDossierEventArgs>> Description
        {
            get
            {
                if (null == _description)
                {
                    // PerProcess scope means one notifier is shared by the whole process.
                    _description = new ObjectDescription<UINotifier<MajClasseurFeuilTrvDossierEventArgs>>(ObjectScope.Application);
                }

                return _description;
            }
        }
    }
}
