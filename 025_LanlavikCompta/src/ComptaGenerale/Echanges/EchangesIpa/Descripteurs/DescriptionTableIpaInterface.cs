using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Classe de description de table d'import
    /// </summary>
    public abstract class DescriptionTableIpaInterface : DescripteurTableEchangeBasique
    {
        #region conteneur

        /// <summary>
        /// Schéma par défaut
        /// </summary>
        public override string Schema
        {
            get
            {
                // Every IPA table descriptor inherits the schema CO unless it overrides Schema.
                return "CO";
            }
        }

        #endregion

        #region méthodes

        /// <summary>
        /// Retourner la DataColumn pour le DomaineId
        /// </summary>
        /// <returns></returns>
        public abstract DataColumn DonnerColonneDomaineId();

        /// <summary>
        /// Retourner la DataColumn pour l'IpaInterfaceId
        /// </summary>
        /// <returns></returns>
        public abstract DataColumn DonnerColonneIpaInterfaceId();

        /// <summary>
        /// Retourner le nom du champ pour le PerimetreId
        /// </summary>
        /// <returns></returns>
        public virtual string DonnerNomChampPerimetreId()
        {
            // Null means the table has no perimeter column. Callers must check for null before
            // using the field name.
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Description des colonnes de la table thématique IPASEGMENT
    /// </summary>
    public class DescripteurTableIpaSegment : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom
        {
            get
            {
                return "IpaSegment";
            }
        }

        /// <summary>
        /// Id du domaine
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }

        /// <summary>
        /// Id de l'interface
        /// </summary>
        public virtual DataColumn IpaInterfaceId
        {
            get
            {
                return new DataColumn("IpaInterfaceId", typeof(Guid));
            }
        }

        /// <summary>
        /// Id de la ligne
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        /// <summary>
        /// IDENTIFICATION DE LA STRUCTURE DU FICHIER D IMPORT TYPE ID
        /// </summary>
        public virtual DataColumn IpaTypeSegmentId
        {
            get
            {
                // Segment type is an Int16 id. Each segment row sets how one line segment is
                // split.
                return new DataColumn("IpaTypeSegmentId", typeof(Int16));
            }
        }
        /// <summary>
        /// No d ordre
        /// </summary>
        public virtual DataColumn NoOrdre
        {
            get
            {
                // NoOrdre orders the segments within an interface. It is not part of the key, so
                // duplicates are not rejected here.
                return new DataColumn("NoOrdre", typeof(int));
            }
        }
        /// <summary>
        /// Caractere debut
        /// </summary>
        public virtual DataColumn CaractereDebut
        {
            get
            {
                return new DataColumn("CaractereDebut", typeof(string));
            }
        }
        /// <summary>
        /// Est separateur autre
        /// </summary>
        public virtual DataColumn EstSeparateurAutre
        {
            get
            {
                // The separator flags can be combined. ListeSeparateurAutre is meant to be read
                // when EstSeparateurAutre is set.
                return new DataColumn("EstSeparateurAutre", typeof(bool));
            }
        }
        /// <summary>
        /// Est separateur espace
        /// </summary>
        public virtual DataColumn EstSeparateurEspace
        {
            get
            {
                return new DataColumn("EstSeparateurEspace", typeof(bool));
            }
        }
        /// <summary>
        /// Est separateur point virgule
        /// </summary>
        public virtual DataColumn EstSeparateurPointVirgule
        {
            get
            {
                return new DataColumn("EstSeparateurPointVirgule", typeof(bool));
            }
        }
        /// <summary>
        /// Est separateur tabulation
        /// </summary>
        public virtual DataColumn EstSeparateurTabulation
        {
            get
            {
                return new DataColumn("EstSeparateurTabulation", typeof(bool));
            }
        }
        /// <summary>
        /// Est separateur virgule
        /// </summary>
        public virtual DataColumn EstSeparateurVirgule
        {
            get
            {
                return new DataColumn("EstSeparateurVirgule", typeof(bool));
            }
        }
        /// <summary>
        /// Identificateur texte
        /// </summary>
        public virtual DataColumn IdentificateurTexte
        {
            get
            {
                return new DataColumn("IdentificateurTexte", typeof(string));
            }
        }
        /// <summary>
        /// Liste separateur autre
        /// </summary>
        public virtual DataColumn ListeSeparateurAutre
        {
            get
            {
                return new DataColumn("ListeSeparateurAutre", typeof(string));
            }
        }
        /// <summary>
        /// Nb colonne ligne
        /// </summary>
        public virtual DataColumn NbColonneLigne
        {
            get
            {
                return new DataColumn("NbColonneLigne", typeof(int));
            }
        }
        /// <summary>
        /// Position
        /// </summary>
        public virtual DataColumn Position
        {
            get
            {
                return new DataColumn("Position", typeof(int));
            }
        }

        /// <summary>
        /// Retourner la DataColumn pour le DomaineId
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneDomaineId()
        {
            return DomaineId;
        }

        /// <summary>
        /// Retourner la DataColumn pour l'IpaInterfaceId
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneIpaInterfaceId()
        {
            return IpaInterfaceId;
        }

        /// <summary>
        /// Donner la liste de tous les champs
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Callers may read columns by position. Keep the fifteen columns in this order.
            return new List<DataColumn>()
            {
                //Ne pas changer l'ordre
                DomaineId,
                IpaInterfaceId,
                Id,
                IpaTypeSegmentId,
                NoOrdre,
                CaractereDebut,
                EstSeparateurAutre,
                EstSeparateurEspace,
                EstSeparateurPointVirgule,
                EstSeparateurTabulation,
                EstSeparateurVirgule,
                IdentificateurTexte,
                ListeSeparateurAutre,
                NbColonneLigne,
                Position
            };
        }

        /// <summary>
        /// Donner la liste des champs de clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // Rows are keyed by their Guid id, so the segment order and type can repeat within one
            // interface.
            return new List<DataColumn>()
            {
                DomaineId,
                IpaInterfaceId,
                Id
            };
        }
    }
}
