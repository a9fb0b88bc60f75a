using System;
using System.Collections.Generic;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Mise en forme enregistrée d'un formulaire : celles de ses éléments.
    /// </summary>
    [Serializable]
    public class MainFormatState
    {
        public MainFormatState()
        {
            FormatStates = new List<FormatStateElementBase>();
        }

        /// <summary>
        /// Mises en forme des éléments du formulaire.
        /// </summary>
        public List<FormatStateElementBase> FormatStates { get; set; }

        /// <summary>
        /// Identifiant du formulaire.
        /// </summary>
        public string IdForm { get; set; }

        /// <summary>
        /// Vrai quand la mise en forme diffère de celle enregistrée.
        /// </summary>
        public bool HasChanged { get; set; }

        /// <summary>
        /// Version technique du formulaire qui a produit la mise en forme.
        /// </summary>
        public string TechnicalVersion { get; set; }

        /// <summary>
        /// Copie profonde de la mise en forme.
        /// </summary>
        public MainFormatState DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }

        /// <summary>
        /// Copie de la mise en forme.
        /// </summary>
        public MainFormatState Clone()
        {
            return DeepCopy();
        }
    }
}
