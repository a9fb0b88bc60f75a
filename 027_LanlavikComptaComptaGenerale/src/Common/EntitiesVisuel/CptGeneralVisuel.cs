/*
 * Display row for a general account: a Guid key with its account number and label.
 */
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel
{
    public class CptGeneralVisuel
    {
        [Key]
        public Guid Id { set; get; }

        public string Cpt { set; get; }

        public string Libelle { set; get; }
    }
}
