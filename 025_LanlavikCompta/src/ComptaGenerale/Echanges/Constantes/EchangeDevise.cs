using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Représente un échange <see cref="IEchange"/> des données de la table SIFAC..DEVISE
    /// </summary>
    public class EchangeDevise
    {
        #region Implementation des membres de IEchange

        /// <summary>
        /// Table and container names match.
        /// </summary>
        public virtual string NomTable
        {
            get { return "Devise"; }
        }

        public virtual string NomConteneur
        {
            get { return "Devise"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDevise"; }
        }

        #endregion

        #region Colonnes de EchangeDevise
        /// <summary>
        /// ID
        /// </summary>
        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        /// <summary>
        /// Code Dossier
        /// <see cref="ReferenceUtilisateur.Code"/>
        /// </summary>
        public virtual DataColumn CodeDossier
        {
            get { return new DataColumn("CodeDossier", typeof(string)); }
        }

        /// <summary>
        /// Code Devise
        /// <see cref="Devise.Code"/>
        /// </summary>
        public virtual DataColumn CodeDevise
        {
            get { return new DataColumn("CodeDevise", typeof(string)); }
        }

        /// <summary>
        /// ArrondiPU = Arrondi du prix unitaire en devise du tiers.
        /// </summary>
        public virtual DataColumn ArrondiPU
        {
            // Rounding step for unit prices, held as a decimal.
            get { return new DataColumn("ArrondiPU", typeof(decimal)); }
        }

        /// <summary>
        /// PrecisionPU = Arrondi du prix unitaire en devise du tiers.
        /// </summary>
        public virtual DataColumn PrecisionPU
        {
            // Number of decimal places for unit prices, held as an int, while ArrondiPU keeps the
            // rounding value.
            get { return new DataColumn("PrecisionPU", typeof(int)); }
        }

        /// <summary>
        /// Symbole = Il permet d’identifier la devise <see cref="Devise.Symbole"/>
        /// </summary>
        public virtual DataColumn Symbole
        {
            get { return new DataColumn("Symbole", typeof(string)); }
        }
        #endregion
    }
}
