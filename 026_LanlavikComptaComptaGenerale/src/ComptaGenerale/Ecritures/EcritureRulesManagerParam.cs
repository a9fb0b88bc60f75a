/*
 * Plain parameter object grouping a dossier id, a user id, an optional MasqueSaisieEcriture and
 * optional EtalonId and StandardId; it only holds values.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;

#nullable enable
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class EcritureRulesManagerParam
    {
        public Guid DossierId { get; set; }

        public MasqueSaisieEcriture? MasqueAAppliquer { get; set; }

        public Guid UtilisateurId { get; set; }

        public Guid? EtalonId { get; set; }

        public Guid? StandardId { get; set; }
    }
}
