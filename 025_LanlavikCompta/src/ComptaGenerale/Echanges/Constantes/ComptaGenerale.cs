/*
 * Describes the column layout of ten exchange tables. Each is a class of read-only virtual
 * properties: a table name, an entity name, for most a container name, and one property per
 * column. Each column property builds a System.Data.DataColumn with a fixed name and CLR type. No
 * class holds state: every getter either returns a string literal or constructs a new column
 * object on each call. Callers read these properties to build DataTable schemas, or to find
 * columns by name in rows they fill or read. Because every member is virtual, a subclass can
 * change a name or a type without touching callers that go through these classes.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Columns of the Exercice table: a Guid identity, the DossierId/DomaineId pair shared with the
    /// other classes, a numeric Code next to a text CodeAlpha, five integer state columns, three
    /// dates, two flags and the DernierNoPiece/DernierNoTransfert counters.
    /// </summary>
    public class EchangeExercice
    {
        /// <summary>
        /// NomTable and NomConteneur return the same literal here. They stay separate virtual
        /// members, so a subclass can override one without the other.
        /// </summary>
        public virtual string NomTable
        {
            get
            {
                return "Exercice";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "Exercice";
            }
        }

        /// <summary>
        /// The literal is "Entite" followed by the table name, and every class here follows that
        /// pattern. Code that derives entity names this way still goes through the property, so an
        /// override is honoured.
        /// </summary>
        public virtual string NomEntite
        {
            get
            {
                return "EntiteExercice";
            }
        }

        /// <summary>
        /// A new DataColumn is created on every read, so two reads of Id give two distinct objects.
        /// ADO.NET lets a column belong to only one DataTable at a time, so this lets one property
        /// supply columns to several tables. It also means comparing two reads by reference never
        /// matches; compare ColumnName instead.
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                // Only the name and type are set. AllowDBNull keeps its default of true, and no
                // uniqueness, default value or key is declared, so a row may leave Id null unless
                // the caller adds those constraints to the table.
                return new DataColumn("Id", typeof(Guid));
            }
        }

        /// <summary>
        /// DossierId is a Guid and DomaineId an int in every class that declares them. Rows from
        /// different tables can therefore be compared on these two keys without conversion.
        /// </summary>
        public virtual DataColumn DossierId
        {
            get
            {
                return new DataColumn("DossierId", typeof(Guid));
            }
        }

        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }

        /// <summary>
        /// Code is an Int32 here, while EchangeJournal.Code is a string. Codes from the two tables
        /// need a conversion before they can be compared.
        /// </summary>
        public virtual DataColumn Code
        {
            get
            {
                return new DataColumn("Code", typeof(int));
            }
        }

        /// <summary>
        /// The four Etat...Id state columns and EtatExoId are plain Int32 values; nothing here
        /// limits them to a set of allowed numbers.
        /// </summary>
        public virtual DataColumn EtatStockId
        {
            get
            {
                return new DataColumn("EtatStockId", typeof(int));
            }
        }

        public virtual DataColumn EtatExoId
        {
            get
            {
                return new DataColumn("EtatExoId", typeof(int));
            }
        }

        public virtual DataColumn EtatContratId
        {
            get
            {
                return new DataColumn("EtatContratId", typeof(int));
            }
        }

        public virtual DataColumn EtatEmpruntId
        {
            get
            {
                return new DataColumn("EtatEmpruntId", typeof(int));
            }
        }

        public virtual DataColumn EtatImmoId
        {
            get
            {
                return new DataColumn("EtatImmoId", typeof(int));
            }
        }

        public virtual DataColumn CodeAlpha
        {
            get
            {
                return new DataColumn("CodeAlpha", typeof(string));
            }
        }

        /// <summary>
        /// DtDeb and DtFin are independent DateTime columns. No rule in this class keeps DtDeb
        /// before DtFin, or DtCloture inside that range; any such ordering comes from whoever fills
        /// the rows.
        /// </summary>
        public virtual DataColumn DtDeb
        {
            get
            {
                return new DataColumn("DtDeb", typeof(DateTime));
            }
        }

        public virtual DataColumn DtFin
        {
            get
            {
                return new DataColumn("DtFin", typeof(DateTime));
            }
        }

        public virtual DataColumn DtCloture
        {
            get
            {
                return new DataColumn("DtCloture", typeof(DateTime));
            }
        }

        /// <summary>
        /// Boolean columns such as this one accept true, false or DBNull, because AllowDBNull stays
        /// at its default. Readers must handle the null case before casting to bool.
        /// </summary>
        public virtual DataColumn EstSvgArchive
        {
            get
            {
                return new DataColumn("EstSvgArchive", typeof(bool));
            }
        }

        /// <summary>
        /// DernierNoPiece is typed as a string, while DernierNoTransfert is an Int32. Code that
        /// needs the piece counter as a number has to parse it first.
        /// </summary>
        public virtual DataColumn DernierNoPiece
        {
            get
            {
                return new DataColumn("DernierNoPiece", typeof(string));
            }
        }

        public virtual DataColumn EstClosProvisoire
        {
            get
            {
                return new DataColumn("EstClosProvisoire", typeof(bool));
            }
        }

        public virtual DataColumn DernierNoTransfert
        {
            get
            {
                return new DataColumn("DernierNoTransfert", typeof(int));
            }
        }
    }

    /// <summary>
    /// Columns of the Journal table: a Guid identity, the dossier and domain keys, a Guid
    /// CptContrepartieId next to a text Compte column, and a text Code and Libelle.
    /// </summary>
    public class EchangeJournal
    {
        public virtual string NomTable
        {
            get
            {
                return "Journal";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "Journal";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteJournal";
            }
        }

        /// <summary>
        /// Its Guid type matches EchangeJournalExo.JournalId, so a JournalExo row can hold this
        /// value without conversion.
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }

        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }

        public virtual DataColumn DossierId
        {
            get
            {
                return new DataColumn("DossierId", typeof(Guid));
            }
        }

        public virtual DataColumn CptContrepartieId
        {
            get
            {
                return new DataColumn("CptContrepartieId", typeof(Guid));
            }
        }

        public virtual DataColumn Compte
        {
            get
            {
                return new DataColumn("Compte", typeof(string));
            }
        }

        /// <summary>
        /// Code is a string here, unlike the Int32 Code of EchangeExercice. It has the same type as
        /// EchangeJournalExo.CodeJournal and EchangeLibelleAutomatique.CodeJournal.
        /// </summary>
        public virtual DataColumn Code
        {
            get
            {
                return new DataColumn("Code", typeof(string));
            }
        }

        public virtual DataColumn Libelle
        {
            get
            {
                return new DataColumn("Libelle", typeof(string));
            }
        }
    }

    /// <summary>
    /// Columns of the JournalExo table, which ties a journal to an exercise. Unlike most classes
    /// here it declares no Id column. Its Guid JournalId and ExerciceId have the same types as the
    /// Id columns of EchangeJournal and EchangeExercice. The remaining columns are numbering and
    /// stop flags plus three integer type ids.
    /// </summary>
    public class EchangeJournalExo
    {
        public virtual string NomTable
        {
            get
            {
                return "JournalExo";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "JournalExo";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteJournalExo";
            }
        }

        public virtual DataColumn JournalId
        {
            get
            {
                return new DataColumn("JournalId", typeof(Guid));
            }
        }

        /// <summary>
        /// The text journal code is carried beside the Guid JournalId, so a row holds both forms of
        /// the journal reference.
        /// </summary>
        public virtual DataColumn CodeJournal
        {
            get
            {
                return new DataColumn("CodeJournal", typeof(string));
            }
        }

        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }

        public virtual DataColumn DossierId
        {
            get
            {
                return new DataColumn("DossierId", typeof(Guid));
            }
        }

        public virtual DataColumn ExerciceId
        {
            get
            {
                return new DataColumn("ExerciceId", typeof(Guid));
            }
        }

        /// <summary>
        /// The exercise bounds are named DtDebutExo/DtFinExo here, not DtDeb/DtFin as in
        /// EchangeExercice. Mapping values between the two tables must go by these differing names.
        /// </summary>
        public virtual DataColumn DtDebutExo
        {
            get
            {
                return new DataColumn("DtDebutExo", typeof(DateTime));
            }
        }

        public virtual DataColumn DtFinExo
        {
            get
            {
                return new DataColumn("DtFinExo", typeof(DateTime));
            }
        }

        /// <summary>
        /// It has the same string type as EchangeExercice.DernierNoPiece, so a value can move
        /// between the two without conversion.
        /// </summary>
        public virtual DataColumn DernierNoPiece
        {
            get
            {
                return new DataColumn("DernierNoPiece", typeof(string));
            }
        }

        public virtual DataColumn DtCloture
        {
            get
            {
                return new DataColumn("DtCloture", typeof(DateTime));
            }
        }

        /// <summary>
        /// These boolean columns, EstMensuel through EstArretDtEcheance and EstJournalExtourne,
        /// each accept true, false or DBNull, since no default value is set.
        /// </summary>
        public virtual DataColumn EstMensuel
        {
            get
            {
                return new DataColumn("EstMensuel", typeof(bool));
            }
        }

        public virtual DataColumn EstIncrementNoPiece
        {
            get
            {
                return new DataColumn("EstIncrementNoPiece", typeof(bool));
            }
        }

        public virtual DataColumn EstArretNoPiece
        {
            get
            {
                return new DataColumn("EstArretNoPiece", typeof(bool));
            }
        }

        public virtual DataColumn EstArretDtFacture
        {
            get
            {
                return new DataColumn("EstArretDtFacture", typeof(bool));
            }
        }

        public virtual DataColumn EstArretDtEcheance
        {
            get
            {
                return new DataColumn("EstArretDtEcheance", typeof(bool));
            }
        }

        public virtual DataColumn TypeExtourneId
        {
            get
            {
                return new DataColumn("TypeExtourneId", typeof(int));
            }
        }

        public virtual DataColumn TypeJnlId
        {
            get
            {
                return new DataColumn("TypeJnlId", typeof(int));
            }
        }

        /// <summary>
        /// ClasseEcriId is an Int32 here and also in EchangeMouvement, so the two tables agree on
        /// its type.
        /// </summary>
        public virtual DataColumn ClasseEcriId
        {
            get
            {
                return new DataColumn("ClasseEcriId", typeof(int));
            }
        }

        public virtual DataColumn EstJournalExtourne
        {
            get
            {
                return new DataColumn("EstJournalExtourne", typeof(bool));
            }
        }
    }
    /// <summary>
    /// Columns of the LibelleAutomatique table. It has a Guid identity, two Int16 type ids and two
    /// Guid category references. Then come text columns for labels, movement and operation numbers
    /// and codes, a MontantMini/MontantMaxi decimal pair, journal and account codes, and boolean
    /// switches.
    /// </summary>
    public class EchangeLibelleAutomatique
    {
        public virtual string NomTable
        {
            get
            {
                return "LibelleAutomatique";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "LibelleAutomatique";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteLibelleAutomatique";
            }
        }

        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }

        /// <summary>
        /// TypeLibelleAutoId and TypeSoldeLibAutoId are Int16, unlike the Int32 ids in most other
        /// classes. A value outside -32768..32767, such as 40000, fails conversion when stored in a
        /// row.
        /// </summary>
        public virtual DataColumn TypeLibelleAutoId
        {
            get
            {
                return new DataColumn("TypeLibelleAutoId", typeof(short));
            }
        }

        public virtual DataColumn TypeSoldeLibAutoId
        {
            get
            {
                return new DataColumn("TypeSoldeLibAutoId", typeof(short));
            }
        }

        /// <summary>
        /// The two category columns are Guids that end in IdFonctionnel rather than Id. Their type
        /// matches EchangePeriode.IdFonctionnel.
        /// </summary>
        public virtual DataColumn CategorieDetecteeIdFonctionnel
        {
            get
            {
                return new DataColumn("CategorieDetecteeIdFonctionnel", typeof(Guid));
            }
        }

        public virtual DataColumn CategorieAlimenteeIdFonctionnel
        {
            get
            {
                return new DataColumn("CategorieAlimenteeIdFonctionnel", typeof(Guid));
            }
        }

        public virtual DataColumn LibellePiece
        {
            get
            {
                return new DataColumn("LibellePiece", typeof(string));
            }
        }

        /// <summary>
        /// Ordre is an Int32 here and in EchangeLibelleComplementaire, but an Int16 in
        /// EchangeLienDossierEtalon.
        /// </summary>
        public virtual DataColumn Ordre
        {
            get
            {
                return new DataColumn("Ordre", typeof(int));
            }
        }

        /// <summary>
        /// The property name and the column name differ: the column is called "CptTresorerie". Code
        /// that reads a row by name must use that string, not the property name. The same holds for
        /// CodeCptAutresJournaux and CodeCptEngagement below.
        /// </summary>
        public virtual DataColumn CodeCptTresorerie
        {
            get
            {
                return new DataColumn("CptTresorerie", typeof(string));
            }
        }

        public virtual DataColumn LibelleMouvement
        {
            get
            {
                return new DataColumn("LibelleMouvement", typeof(string));
            }
        }

        public virtual DataColumn NumeroMouvement
        {
            get
            {
                return new DataColumn("NumeroMouvement", typeof(string));
            }
        }

        public virtual DataColumn LibelleReconnaissance
        {
            get
            {
                return new DataColumn("LibelleReconnaissance", typeof(string));
            }
        }

        public virtual DataColumn CodeOperation
        {
            get
            {
                return new DataColumn("CodeOperation", typeof(string));
            }
        }

        public virtual DataColumn NumeroOperation
        {
            get
            {
                return new DataColumn("NumeroOperation", typeof(string));
            }
        }

        public virtual DataColumn CodeEtablissement
        {
            get
            {
                return new DataColumn("CodeEtablissement", typeof(string));
            }
        }

        /// <summary>
        /// MontantMini and MontantMaxi are independent decimal columns, and either may be DBNull.
        /// No check here keeps MontantMini at or below MontantMaxi.
        /// </summary>
        public virtual DataColumn MontantMini
        {
            get
            {
                return new DataColumn("MontantMini", typeof(decimal));
            }
        }

        public virtual DataColumn MontantMaxi
        {
            get
            {
                return new DataColumn("MontantMaxi", typeof(decimal));
            }
        }

        public virtual DataColumn CodeJournal
        {
            get
            {
                return new DataColumn("CodeJournal", typeof(string));
            }
        }

        /// <summary>
        /// The column is named "CptAutresJournaux", without the Code prefix of the property.
        /// </summary>
        public virtual DataColumn CodeCptAutresJournaux
        {
            get
            {
                return new DataColumn("CptAutresJournaux", typeof(string));
            }
        }

        public virtual DataColumn AlimentationCommentaireEcri
        {
            get
            {
                return new DataColumn("AlimentationCommentaireEcri", typeof(bool));
            }
        }

        public virtual DataColumn CodeOperationSEPA
        {
            get
            {
                return new DataColumn("CodeOperationSEPA", typeof(string));
            }
        }

        /// <summary>
        /// The column is named "CptEngagement", without the Code prefix of the property.
        /// </summary>
        public virtual DataColumn CodeCptEngagement
        {
            get
            {
                return new DataColumn("CptEngagement", typeof(string));
            }
        }

        public virtual DataColumn EstCritereReconnaissance
        {
            get
            {
                return new DataColumn("EstCritereReconnaissance", typeof(bool));
            }
        }

        public virtual DataColumn EstLibelleSaisie
        {
            get
            {
                return new DataColumn("EstLibelleSaisie", typeof(bool));
            }
        }
    }

    /// <summary>
    /// Columns of the LibelleComplementaire table. Its LibelleAutomatiqueId is a Guid of the same
    /// type as EchangeLibelleAutomatique.Id, so each row can point at one automatic label. It also
    /// has an Int32 Ordre, two Int32 type ids, text criteria, a character range, account codes and
    /// a fixed amount.
    /// </summary>
    public class EchangeLibelleComplementaire
    {
        public virtual string NomTable
        {
            get
            {
                return "LibelleComplementaire";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "LibelleComplementaire";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteLibelleComplementaire";
            }
        }

        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }

        public virtual DataColumn LibelleAutomatiqueId
        {
            get
            {
                return new DataColumn("LibelleAutomatiqueId", typeof(Guid));
            }
        }

        /// <summary>
        /// SensMontantLibelleComplId and ZonesLibelleComplId are plain Int32 columns; no range of
        /// values is enforced here.
        /// </summary>
        public virtual DataColumn SensMontantLibelleComplId
        {
            get
            {
                return new DataColumn("SensMontantLibelleComplId", typeof(int));
            }
        }

        public virtual DataColumn ZonesLibelleComplId
        {
            get
            {
                return new DataColumn("ZonesLibelleComplId", typeof(int));
            }
        }

        public virtual DataColumn Ordre
        {
            get
            {
                return new DataColumn("Ordre", typeof(int));
            }
        }

        public virtual DataColumn LibelleReconnaissance
        {
            get
            {
                return new DataColumn("LibelleReconnaissance", typeof(string));
            }
        }

        /// <summary>
        /// CaractDebut and CaractFin are separate Int32 columns. Nothing in this class requires
        /// CaractDebut to be less than or equal to CaractFin, or either one to be non-negative.
        /// </summary>
        public virtual DataColumn CaractDebut
        {
            get
            {
                return new DataColumn("CaractDebut", typeof(int));
            }
        }

        public virtual DataColumn CaractFin
        {
            get
            {
                return new DataColumn("CaractFin", typeof(int));
            }
        }

        /// <summary>
        /// Here the column name keeps the Code prefix ("CodeCompte"), unlike the account columns of
        /// EchangeLibelleAutomatique.
        /// </summary>
        public virtual DataColumn CodeCompte
        {
            get
            {
                return new DataColumn("CodeCompte", typeof(string));
            }
        }

        public virtual DataColumn LibelleMouvement
        {
            get
            {
                return new DataColumn("LibelleMouvement", typeof(string));
            }
        }

        public virtual DataColumn NumeroMouvement
        {
            get
            {
                return new DataColumn("NumeroMouvement", typeof(string));
            }
        }

        /// <summary>
        /// MontantFixe is a decimal, so it holds exact base-10 amounts such as 12.30 without binary
        /// rounding.
        /// </summary>
        public virtual DataColumn MontantFixe
        {
            get
            {
                return new DataColumn("MontantFixe", typeof(decimal));
            }
        }

        /// <summary>
        /// The name has a capital P ("ContrePartie"), unlike CptContrepartieId in EchangeJournal
        /// and EchangeMouvement. DataColumnCollection lookups fall back to a case-insensitive
        /// match, but plain string comparisons of names must use this exact casing.
        /// </summary>
        public virtual DataColumn CodeCptContrePartie
        {
            get
            {
                return new DataColumn("CodeCptContrePartie", typeof(string));
            }
        }
    }

    /// <summary>
    /// Columns of the LienDossierEtalon table, which link a dossier, identified by DossierId and
    /// DomaineId, to a DossierEtalonCode string with an Int16 Ordre. It has no Id column.
    /// </summary>
    public class EchangeLienDossierEtalon
    {
        public virtual string NomTable
        {
            get
            {
                return "LienDossierEtalon";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "LienDossierEtalon";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteLienDossierEtalon";
            }
        }

        public virtual DataColumn DossierId
        {
            get
            {
                return new DataColumn("DossierId", typeof(Guid));
            }
        }

        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }

        public virtual DataColumn DossierEtalonCode
        {
            get
            {
                return new DataColumn("DossierEtalonCode", typeof(string));
            }
        }

        /// <summary>
        /// Ordre is an Int16 here, while the Ordre columns of EchangeLibelleAutomatique and
        /// EchangeLibelleComplementaire are Int32. Values copied between them must fit the narrower
        /// range.
        /// </summary>
        public virtual DataColumn Ordre
        {
            get
            {
                return new DataColumn("Ordre", typeof(short));
            }
        }
    }

    /// <summary>
    /// Columns of the LienDossierEtalonRole table. It has the same three key columns as
    /// EchangeLienDossierEtalon, with an Int16 RoleEtalonId in place of Ordre, and no Id column.
    /// </summary>
    public class EchangeLienDossierEtalonRole
    {
        public virtual string NomTable
        {
            get
            {
                return "LienDossierEtalonRole";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "LienDossierEtalonRole";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteLienDossierEtalonRole";
            }
        }

        public virtual DataColumn DossierId
        {
            get
            {
                return new DataColumn("DossierId", typeof(Guid));
            }
        }

        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }

        public virtual DataColumn DossierEtalonCode
        {
            get
            {
                return new DataColumn("DossierEtalonCode", typeof(string));
            }
        }

        public virtual DataColumn RoleEtalonId
        {
            get
            {
                return new DataColumn("RoleEtalonId", typeof(short));
            }
        }
    }
    /// <summary>
    /// Columns of the Mouvement table, the widest set here. It holds dossier, exercise and period
    /// keys, the parent EcritureId, a creation trace and a matching trace for an origin movement.
    /// It also holds account and VAT data, debit and credit amounts in base and foreign currency,
    /// five quantities and three rates.
    /// </summary>
    public class EchangeMouvement
    {
        public virtual string NomTable
        {
            get
            {
                return "Mouvement";
            }
        }

        public virtual string NomConteneur
        {
            get
            {
                return "Mouvement";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteMouvement";
            }
        }

        /// <summary>
        /// Only this class has this extra name member. It returns a literal equal to its own
        /// property name.
        /// </summary>
        public virtual string NomEntiteLienOrigine
        {
            get
            {
                return "NomEntiteLienOrigine";
            }
        }
        
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }

        public virtual DataColumn DossierId
        {
            get
            {
                return new DataColumn("DossierId", typeof(Guid));
            }

            
        }

        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }

        public virtual DataColumn ExerciceId
        {
            get
            {
                return new DataColumn("ExerciceId", typeof(Guid));
            }
        }

        public virtual DataColumn DtDebutExo
        {
            get
            {
                return new DataColumn("DtDebutExo", typeof(DateTime));
            }
        }

        public virtual DataColumn DtFinExo
        {
            get
            {
                return new DataColumn("DtFinExo", typeof(DateTime));
            }
        }

        /// <summary>
        /// PeriodeId and IdFonctionnelPeriode are two Guid references to a period. Their types
        /// match EchangePeriode.Id and EchangePeriode.IdFonctionnel respectively.
        /// </summary>
        public virtual DataColumn PeriodeId
        {
            get
            {
                return new DataColumn("PeriodeId", typeof(Guid));
            }
        }

        public virtual DataColumn IdFonctionnelPeriode
        {
            get
            {
                return new DataColumn("IdFonctionnelPeriode", typeof(Guid));
            }
        }

        public virtual DataColumn EcritureId
        {
            get
            {
                return new DataColumn("EcritureId", typeof(Guid));
            }
        }

        /// <summary>
        /// SiteCreation, CollaCreation, ProvenanceEcriId, NoOrdreEcriture, DtCreation and NoOrdre
        /// form the creation trace of the movement. The MvtOrigine columns below repeat each of
        /// them.
        /// </summary>
        public virtual DataColumn SiteCreation
        {
            get
            {
                return new DataColumn("SiteCreation", typeof(string));
            }
        }

        public virtual DataColumn CollaCreation
        {
            get
            {
                return new DataColumn("CollaCreation", typeof(string));
            }
        }

        public virtual DataColumn ProvenanceEcriId
        {
            get
            {
                return new DataColumn("ProvenanceEcriId", typeof(int));
            }
        }

        public virtual DataColumn NoOrdreEcriture
        {
            get
            {
                return new DataColumn("NoOrdreEcriture", typeof(int));
            }
        }

        public virtual DataColumn DtCreation
        {
            get
            {
                return new DataColumn("DtCreation", typeof(DateTime));
            }
        }

        public virtual DataColumn NoOrdre
        {
            get
            {
                return new DataColumn("NoOrdre", typeof(int));
            }
        }

        public virtual DataColumn TypeMvtTVAId
        {
            get
            {
                return new DataColumn("TypeMvtTVAId", typeof(int));
            }
        }

        public virtual DataColumn ProvenanceMvtId
        {
            get
            {
                return new DataColumn("ProvenanceMvtId", typeof(int));
            }
        }

        /// <summary>
        /// Each MvtOrigine column has the same type as its unsuffixed partner: NoOrdre,
        /// NoOrdreEcriture and ProvenanceEcriId are Int32, SiteCreation and CollaCreation are
        /// strings, and DtCreation is a DateTime. Values copied from a movement into the origin
        /// group of another need no conversion.
        /// </summary>
        public virtual DataColumn MvtOrigineId
        {
            get
            {
                return new DataColumn("MvtOrigineId", typeof(Guid));
            }
        }

        public virtual DataColumn NoOrdreMvtOrigine
        {
            get
            {
                return new DataColumn("NoOrdreMvtOrigine", typeof(int));
            }
        }

        public virtual DataColumn SiteCreationMvtOrigine
        {
            get
            {
                return new DataColumn("SiteCreationMvtOrigine", typeof(string));
            }
        }

        public virtual DataColumn CollaCreationMvtOrigine
        {
            get
            {
                return new DataColumn("CollaCreationMvtOrigine", typeof(string));
            }
        }

        public virtual DataColumn ProvenanceEcriMvtOrigineId
        {
            get
            {
                return new DataColumn("ProvenanceEcriMvtOrigineId", typeof(int));
            }
        }

        public virtual DataColumn NoOrdreEcritureMvtOrigine
        {
            get
            {
                return new DataColumn("NoOrdreEcritureMvtOrigine", typeof(int));
            }
        }

        public virtual DataColumn DtCreationMvtOrigine
        {
            get
            {
                return new DataColumn("DtCreationMvtOrigine", typeof(DateTime));
            }
        }

        /// <summary>
        /// The account is carried both as a Guid (CptExoId) and as text (Compte). CptContrepartieId
        /// and CompteContrepartie below repeat the same pairing for the counterpart account.
        /// </summary>
        public virtual DataColumn CptExoId
        {
            get
            {
                return new DataColumn("CptExoId", typeof(Guid));
            }
        }

        public virtual DataColumn Compte
        {
            get
            {
                return new DataColumn("Compte", typeof(string));
            }
        }

        public virtual DataColumn ClasseEcriId
        {
            get
            {
                return new DataColumn("ClasseEcriId", typeof(int));
            }
        }

        /// <summary>
        /// The VAT reference is likewise kept both as a Guid (TVAId) and as the text code CodeTVA.
        /// </summary>
        public virtual DataColumn TVAId
        {
            get
            {
                return new DataColumn("TVAId", typeof(Guid));
            }
        }

        public virtual DataColumn CodeTVA
        {
            get
            {
                return new DataColumn("CodeTVA", typeof(string));
            }
        }

        public virtual DataColumn QualifiantMvtId
        {
            get
            {
                return new DataColumn("QualifiantMvtId", typeof(int));
            }
        }

        public virtual DataColumn Libelle
        {
            get
            {
                return new DataColumn("Libelle", typeof(string));
            }
        }

        /// <summary>
        /// Debit and credit are two separate decimal columns, each of which may be DBNull. No rule
        /// in this class makes one of them zero when the other is set.
        /// </summary>
        public virtual DataColumn MontantDebit
        {
            get
            {
                return new DataColumn("MontantDebit", typeof(decimal));
            }
        }

        public virtual DataColumn MontantCredit
        {
            get
            {
                return new DataColumn("MontantCredit", typeof(decimal));
            }
        }

        public virtual DataColumn CodeProduit
        {
            get
            {
                return new DataColumn("CodeProduit", typeof(string));
            }
        }

        public virtual DataColumn Date1
        {
            get
            {
                return new DataColumn("Date1", typeof(DateTime));
            }
        }

        public virtual DataColumn Date2
        {
            get
            {
                return new DataColumn("Date2", typeof(DateTime));
            }
        }

        public virtual DataColumn DtOrigine
        {
            get
            {
                return new DataColumn("DtOrigine", typeof(DateTime));
            }
        }

        public virtual DataColumn DtPiece
        {
            get
            {
                return new DataColumn("DtPiece", typeof(DateTime));
            }
        }

        /// <summary>
        /// The currency amounts follow the same two-column split as the base amounts, and are
        /// paired with TauxChange and DeviseId further down.
        /// </summary>
        public virtual DataColumn MontantCreditDevise
        {
            get
            {
                return new DataColumn("MontantCreditDevise", typeof(decimal));
            }
        }

        public virtual DataColumn MontantDebitDevise
        {
            get
            {
                return new DataColumn("MontantDebitDevise", typeof(decimal));
            }
        }

        public virtual DataColumn MontantHT
        {
            get
            {
                return new DataColumn("MontantHT", typeof(decimal));
            }
        }

        public virtual DataColumn EstModifiable
        {
            get
            {
                return new DataColumn("EstModifiable", typeof(bool));
            }
        }

        public virtual DataColumn Numero
        {
            get
            {
                return new DataColumn("Numero", typeof(string));
            }
        }

        public virtual DataColumn NoPiece
        {
            get
            {
                return new DataColumn("NoPiece", typeof(string));
            }
        }

        /// <summary>
        /// Quantite1 to Quantite5 are five independent decimal columns with no constraint between
        /// them.
        /// </summary>
        public virtual DataColumn Quantite1
        {
            get
            {
                return new DataColumn("Quantite1", typeof(decimal));
            }
        }

        public virtual DataColumn Quantite2
        {
            get
            {
                return new DataColumn("Quantite2", typeof(decimal));
            }
        }

        public virtual DataColumn Quantite3
        {
            get
            {
                return new DataColumn("Quantite3", typeof(decimal));
            }
        }

        public virtual DataColumn Quantite4
        {
            get
            {
                return new DataColumn("Quantite4", typeof(decimal));
            }
        }

        public virtual DataColumn Quantite5
        {
            get
            {
                return new DataColumn("Quantite5", typeof(decimal));
            }
        }

        /// <summary>
        /// The rates are decimals, which store base-10 values exactly; a rate of 0.2 is kept as
        /// 0.2, not as a nearby binary fraction.
        /// </summary>
        public virtual DataColumn TauxProrata
        {
            get
            {
                return new DataColumn("TauxProrata", typeof(decimal));
            }
        }

        public virtual DataColumn TauxTVA
        {
            get
            {
                return new DataColumn("TauxTVA", typeof(decimal));
            }
        }

        public virtual DataColumn EstVerrouille
        {
            get
            {
                return new DataColumn("EstVerrouille", typeof(bool));
            }
        }

        public virtual DataColumn CptContrepartieId
        {
            get
            {
                return new DataColumn("CptContrepartieId", typeof(Guid));
            }
        }

        public virtual DataColumn CompteContrepartie
        {
            get
            {
                return new DataColumn("CompteContrepartie", typeof(string));
            }
        }

        public virtual DataColumn TauxChange
        {
            get
            {
                return new DataColumn("TauxChange", typeof(decimal));
            }
        }

        /// <summary>
        /// DeviseId is a string, unlike the Int32 or Guid columns ending in Id elsewhere in this
        /// class.
        /// </summary>
        public virtual DataColumn DeviseId
        {
            get
            {
                return new DataColumn("DeviseId", typeof(string));
            }
        }
    }

    /// <summary>
    /// Columns of the Periode table. Unlike the first eight classes it declares no NomConteneur, so
    /// it offers only NomTable and NomEntite. Besides the keys, it holds state ids, exercise
    /// bounds, a visa trace (date and user for setting and for removal), an IdFonctionnel and
    /// stock-transfer columns.
    /// </summary>
    public class EchangePeriode
    {
        public virtual string NomTable
        {
            get
            {
                return "Periode";
            }
        }
        
        public virtual string NomEntite
        {
            get
            {
                return "EntitePeriode";
            }
        }

        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }

        public virtual DataColumn DossierId
        {
            get
            {
                return new DataColumn("DossierId", typeof(Guid));
            }
        }

        public virtual DataColumn ExerciceId
        {
            get
            {
                return new DataColumn("ExerciceId", typeof(Guid));
            }
        }

        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }

        /// <summary>
        /// EtatPeriodeId and ModeAlimentationSituId are Int32, while EtatVisaId below is Int16.
        /// </summary>
        public virtual DataColumn EtatPeriodeId
        {
            get
            {
                return new DataColumn("EtatPeriodeId", typeof(int));
            }
        }

        public virtual DataColumn ModeAlimentationSituId
        {
            get
            {
                return new DataColumn("ModeAlimentationSituId", typeof(int));
            }
        }

        public virtual DataColumn Libelle
        {
            get
            {
                return new DataColumn("Libelle", typeof(string));
            }
        }

        public virtual DataColumn DtFin
        {
            get
            {
                return new DataColumn("DtFin", typeof(DateTime));
            }
        }

        public virtual DataColumn EstSituation
        {
            get
            {
                return new DataColumn("EstSituation", typeof(bool));
            }
        }

        public virtual DataColumn Commentaire
        {
            get
            {
                return new DataColumn("Commentaire", typeof(string));
            }
        }

        public virtual DataColumn PossedeArchivEcri
        {
            get
            {
                return new DataColumn("PossedeArchivEcri", typeof(bool));
            }
        }

        public virtual DataColumn DtDebutExo
        {
            get
            {
                return new DataColumn("DtDebutExo", typeof(DateTime));
            }
        }

        public virtual DataColumn DtFinExo
        {
            get
            {
                return new DataColumn("DtFinExo", typeof(DateTime));
            }
        }

        /// <summary>
        /// EtatVisaId is an Int16, so stored values must lie within -32768..32767.
        /// </summary>
        public virtual DataColumn EtatVisaId
        {
            get
            {
                return new DataColumn("EtatVisaId", typeof(short));
            }
        }

        /// <summary>
        /// Setting and removing a visa each record a DateTime and a user string. The four columns
        /// are independent, and nothing here requires a removal date to follow the setting date.
        /// </summary>
        public virtual DataColumn DtPoseVisa
        {
            get
            {
                return new DataColumn("DtPoseVisa", typeof(DateTime));
            }
        }

        public virtual DataColumn UtilisateurPoseVisa
        {
            get
            {
                return new DataColumn("UtilisateurPoseVisa", typeof(string));
            }
        }

        public virtual DataColumn DtRetraitVisa
        {
            get
            {
                return new DataColumn("DtRetraitVisa", typeof(DateTime));
            }
        }

        public virtual DataColumn UtilisateurRetraitVisa
        {
            get
            {
                return new DataColumn("UtilisateurRetraitVisa", typeof(string));
            }
        }

        /// <summary>
        /// IdFonctionnel is a second Guid beside Id. EchangeMouvement.IdFonctionnelPeriode has the
        /// same type.
        /// </summary>
        public virtual DataColumn IdFonctionnel
        {
            get
            {
                return new DataColumn("IdFonctionnel", typeof(Guid));
            }
        }

        /// <summary>
        /// The stock-transfer date and the EstModifLigneStock flag are separate columns; neither
        /// depends on the other in this class.
        /// </summary>
        public virtual DataColumn DtTransfertLignesStock
        {
            get
            {
                return new DataColumn("DtTransfertLignesStock", typeof(DateTime));
            }
        }

        public virtual DataColumn EstModifLigneStock
        {
            get
            {
                return new DataColumn("EstModifLigneStock", typeof(bool));
            }
        }
    }

    /// <summary>
    /// Columns of the CptLibTraduit table: one translated label per account and language. The
    /// account is identified by a Guid CompteId and a text CompteNumero, the language by
    /// LanguageId. Like EchangePeriode, it declares no NomConteneur.
    /// </summary>
    public class EchangeCptLibTraduit
    {
        public virtual string NomTable
        {
            get
            {
                return "CptLibTraduit";
            }
        }

        public virtual string NomEntite
        {
            get
            {
                return "EntiteCptLibTraduit";
            }
        }

        public virtual DataColumn DossierId
        {
            get
            {
                return new DataColumn("DossierId", typeof(Guid));
            }
        }

        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }

        public virtual DataColumn CompteId
        {
            get
            {
                return new DataColumn("CompteId", typeof(Guid));
            }
        }

        public virtual DataColumn CompteNumero
        {
            get
            {
                return new DataColumn("CompteNumero", typeof(string));
            }
        }

        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }

        /// <summary>
        /// LanguageId is a string key, not a numeric id.
        /// </summary>
        public virtual DataColumn LanguageId
        {
            get
            {
                return new DataColumn("LanguageId", typeof(string));
            }
        }

        public virtual DataColumn Libelle
        {
            get
            {
                return new DataColumn("Libelle", typeof(string));
            }
        }
    }



}
