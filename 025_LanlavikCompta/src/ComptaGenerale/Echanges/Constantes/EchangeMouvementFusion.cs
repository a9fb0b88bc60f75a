/*
 * Defines the MouvementFusion exchange layout, which holds two parallel groups of columns: one
 * identifies a child movement ("MvtFils") and the other a master movement ("MvtMaitre"). Each
 * group repeats the site, collaborator, origin, write order, creation date and movement order
 * columns under a matching suffix. Every getter constructs a new DataColumn per call, and all
 * members are virtual.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeMouvementFusion
    {
        public virtual string NomTable { get { return "MouvementFusion"; } }

        public virtual string NomConteneur { get { return "MouvementFusion"; } }

        public virtual string NomEntite { get { return "EntiteMouvementFusion"; } }

        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }

        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }

        /// <summary>
        /// These six columns, through NoOrdreMvtFils, form the child key; they mirror one to one
        /// the master key declared below.
        /// </summary>
        public virtual DataColumn SiteCreationMvtFils { get { return new DataColumn("SiteCreationMvtFils", typeof(string)); } }

        public virtual DataColumn CollaCreationMvtFils { get { return new DataColumn("CollaCreationMvtFils", typeof(string)); } }

        public virtual DataColumn ProvenanceEcriIdMvtFils { get { return new DataColumn("ProvenanceEcriIdMvtFils", typeof(int)); } }

        public virtual DataColumn NoOrdreEcritureMvtFils { get { return new DataColumn("NoOrdreEcritureMvtFils", typeof(int)); } }

        public virtual DataColumn DtCreationMvtFils { get { return new DataColumn("DtCreationMvtFils", typeof(System.DateTime)); } }

        public virtual DataColumn NoOrdreMvtFils { get { return new DataColumn("NoOrdreMvtFils", typeof(System.Int32)); } }

        public virtual DataColumn SiteCreationMvtMaitre { get { return new DataColumn("SiteCreationMvtMaitre", typeof(string)); } }

        public virtual DataColumn CollaCreationMvtMaitre { get { return new DataColumn("CollaCreationMvtMaitre", typeof(string)); } }

        public virtual DataColumn ProvenanceEcriIdMvtMaitre { get { return new DataColumn("ProvenanceEcriIdMvtMaitre", typeof(int)); } }

        public virtual DataColumn NoOrdreEcritureMvtMaitre { get { return new DataColumn("NoOrdreEcritureMvtMaitre", typeof(int)); } }

        public virtual DataColumn DtCreationMvtMaitre { get { return new DataColumn("DtCreationMvtMaitre", typeof(System.DateTime)); } }

        public virtual DataColumn NoOrdreMvtMaitre { get { return new DataColumn("NoOrdreMvtMaitre", typeof(System.Int32)); } }

        /// <summary>
        /// The Guid EcritureId columns follow the same child/master split as the composite key
        /// columns above.
        /// </summary>
        public virtual DataColumn EcritureIdFils { get { return new DataColumn("EcritureIdFils", typeof(Guid)); } }

        public virtual DataColumn EcritureIdMaitre { get { return new DataColumn("EcritureIdMaitre", typeof(Guid)); } }
    }
}
