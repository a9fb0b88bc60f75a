/*
 * Carries the inputs for creating an account by hand in a given file and year: number, label,
 * short code, type and an optional centralizing account.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public class CompteCreationManuelle
    {
        public Guid DossierId { get; set; }
        public Guid ExerciceId { get; set; }
        public string NumeroCompte { get; set; }
        /// <summary>
        /// Plain class without DataContract, so every public property is part of its shape.
        /// </summary>
        public bool DossierCibleEstEtalon { get; set; }
        public short TailleNumeroCompte { get; set; }
        public int NbCaractRadical { get; set; }
        public string LibelleCompte { get; set; }
        public string CodeAlpha { get; set; }
        public TypeCompte TypeCompte { get; set; }
        /// <summary>
        /// Nullable, so it may carry no centralizing account.
        /// </summary>
        public Nullable<Guid> IdCompteCentralisateur { get; set; }
        public bool ForcerTypeCompte { get; set; }
    }
}
