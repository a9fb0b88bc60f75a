/*
 * Describes a serializable target for filing: a folder given by Guid or by code, and optionally a
 * section inside it given by Guid or by code. Every public constructor funnels, directly or
 * through another overload, into the four-argument public one, which calls the internal
 * eight-argument one with nulls. The display labels, the section path and TypeRacine can therefore
 * only be filled by internal code. Properties have private setters, so values are fixed once
 * built, and ToString joins the non-empty ones into a pipe-separated trace string.
 */
using System;

namespace Lanlavik.GED.Remoting.V2_20
{
    [Serializable]
    public class RemotingClassement
    {
        /// <summary>
        /// The only constructor that assigns every property. It is the single place where
        /// LibelleContexte, LibelleDossier, CheminSection and TypeRacine can be non-null.
        /// </summary>
        internal RemotingClassement(
            Guid? idDossier,
            string codeDossier,
            Guid? idSection,
            string codeSection,
            string libelleContexte,
            string libelleDossier,
            string cheminSection,
            RemotingTypeSection? typeRacine)
        {
            IdDossier = idDossier;
            CodeDossier = codeDossier;
            LibelleContexte = libelleContexte;
            LibelleDossier = libelleDossier;
            IdSection = idSection;
            CodeSection = codeSection;
            CheminSection = cheminSection;
            TypeRacine = typeRacine;
        }

        public RemotingClassement(
            Guid? idDossier,
            string codeDossier,
            Guid? idSection,
            string codeSection) : this(
                idDossier,
                codeDossier,
                idSection,
                codeSection,
                null,
                null,
                null,
                null)
        {
        }

        /// <summary>
        /// The null code resolves to the (Guid, string) overload, since null cannot convert to
        /// Guid, giving a folder with no section.
        /// </summary>
        public RemotingClassement(Guid idDossier) : this(idDossier, null)
        {
        }

        public RemotingClassement(Guid idDossier, Guid idSection) : this(
            idDossier,
            null,
            idSection,
            null)
        {
        }

        public RemotingClassement(Guid idDossier, string codeSection) : this(
            idDossier,
            null,
            null,
            codeSection)
        {
        }

        /// <summary>
        /// The null resolves to the (string, string) overload, giving a folder referenced only by
        /// code.
        /// </summary>
        public RemotingClassement(string codeDossier) : this(codeDossier, null)
        {
        }

        public RemotingClassement(string codeDossier, Guid idSection) : this(
            null,
            codeDossier,
            idSection,
            null)
        {
        }

        public RemotingClassement(string codeDossier, string codeSection) : this(
            null,
            codeDossier,
            null,
            codeSection)
        {
        }

        public string CodeDossier { get; private set; }

        public Guid? IdDossier { get; private set; }

        public string LibelleContexte { get; private set; }

        public string LibelleDossier { get; private set; }

        public string CheminSection { get; private set; }

        public string CodeSection { get; private set; }

        public Guid? IdSection { get; private set; }

        public RemotingTypeSection? TypeRacine { get; private set; }

        /// <summary>
        /// Emits each non-empty field as "|Name=value", labels first and then the identifiers, so a
        /// non-empty result always starts with "|". For example, new RemotingClassement("A", "S")
        /// gives "|CodeDossier=A|CodeSection=S", and an instance with nothing set gives an empty
        /// string. TypeRacine is never written.
        /// </summary>
        public override string ToString()
        {
            string retour = string.Empty;

            if (!string.IsNullOrEmpty(LibelleContexte))
            {
                retour += $"|{nameof(LibelleContexte)}={LibelleContexte}";
            }

            if (!string.IsNullOrEmpty(LibelleDossier))
            {
                retour += $"|{nameof(LibelleDossier)}={LibelleDossier}";
            }

            if (!string.IsNullOrEmpty(CheminSection))
            {
                retour += $"|{nameof(CheminSection)}={CheminSection}";
            }

            if (!string.IsNullOrEmpty(CodeDossier))
            {
                retour += $"|{nameof(CodeDossier)}={CodeDossier}";
            }

            if (IdDossier != null)
            {
                retour += $"|{nameof(IdDossier)}={IdDossier}";
            }

            if (!string.IsNullOrEmpty(CodeSection))
            {
                retour += $"|{nameof(CodeSection)}={CodeSection}";
            }

            if (IdSection != null)
            {
                retour += $"|{nameof(IdSection)}={IdSection}";
            }

            return retour;
        }
    }
}
