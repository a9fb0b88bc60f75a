namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    using System;

    /// <summary>
    /// classe permettant d'avertir ecrantiroir d'un changement de donnée
    /// </summary>
    public class DataChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor; this field is never changed afterwards.
        /// </summary>
        private EnumDataLazyRefresh _enumData;

        /// <summary>
        /// récupérer la valeur qui corresponds a la donnée qui a changé
        /// </summary>
        public EnumDataLazyRefresh EnumData
        {
            get
            {
                return this._enumData;
            }
        }

        /// <summary>
        /// initialisateur de la class 
        /// </summary>
        /// <param name="enumData">facilité de mise a jours</param>
        public DataChangedEventArgs(EnumDataLazyRefresh enumData)
        {
            // The value is stored as given and exposed read-only through EnumData.
            this._enumData = enumData;
        }
    }
}
