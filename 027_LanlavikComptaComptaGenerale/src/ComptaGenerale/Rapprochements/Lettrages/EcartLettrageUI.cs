/*
 * Groups a lettrage difference under its TypeEcartLettrage, with its EcartLettrageEcritureUI entry
 * headers and EcartLettrageMvtUI movement lines, under a Guid key marked Data.Key.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class EcartLettrageUI
    {
        public TypeEcartLettrage TypeEcartLettrage { get; set; }

        [Data.Key]
        public Guid Key { get; set; }

        public List<EcartLettrageEcritureUI> ListeEcartLettrageEcritureUI { get; set; }

        public List<EcartLettrageMvtUI> ListeEcartLettrageMvtUI { get; set; }
    }
}
