using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Description des champs pour les documents références (balises : DocumentRefREF851 ou DocumentRefREF863)
    /// </summary>
    public class EchangeCOFTWDocumentREF : EchangeCOFTWBase
    {
        /// <summary>
        /// Nom de la colonne qui contiendra la valeur de nomFichier
        /// </summary>
        private const String _nomFichier = "NomFichier";

        /// <summary>
        /// Nom de la colonne qui contiendra la valeur de l'id de l'écriture
        /// </summary>
        private const String _ecritureId = "EcritureId";

        /// <summary>
        /// Nom de la colonne qui contiendra la valeur du lien du document
        /// </summary>
        private const String _referenceId = "ReferenceId";

        /// <summary>
        /// Nom de la table d'import ou export du document
        /// </summary>
        public virtual String NomTable
        {
            get
            {
                // A document reference shares the start of the URL layout but is written to its
                // own table.
                return "DocumentREF";
            }
        }

        /// <summary>
        /// Retourne la description de la colonne EcritureId
        /// </summary>
        public virtual DataColumn EcritureId
        {
            get
            {
                // Each read returns a fresh column, so two reads never give the same instance.
                return new DataColumn(_ecritureId, typeof(Guid));
            }
        }

        /// <summary>
        /// Retourne la description du champs NomFichier
        /// </summary>
        public virtual DescriptionChampCOFTW NomFichier
        {
            get
            {
                // Same position and length as in the URL layout (6, 30 characters), but here the
                // file name is mandatory.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nomFichier, typeof(String)),
                    IndiceDeDepart = 6,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = true
                };
            }
        }

        /// <summary>
        /// Retourne la description du champs ReferenceId
        /// </summary>
        public virtual DescriptionChampCOFTW ReferenceId
        {
            get
            {
                // Starts at 36 just after the file name (6 + 30) and spans 87 characters, so the
                // record ends at position 122; left aligned, unlike the file name.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_referenceId, typeof(String)),
                    IndiceDeDepart = 36,
                    Longueur = 87,
                    SupprimerEspace = true,
                    ValeurObligatoire = true
                };
            }
        }

        /// <summary>
        /// Liste des données qui composent un document ref
        /// </summary>
        public List<DescriptionChampCOFTW> ListeDescription
        {
            get
            {
                // The order follows the positions in the record, file name before reference;
                // EcritureId is not part of the layout, since it is not a positional field.
                return new List<DescriptionChampCOFTW>() { NomFichier, ReferenceId };
            }
        }
    }
}
