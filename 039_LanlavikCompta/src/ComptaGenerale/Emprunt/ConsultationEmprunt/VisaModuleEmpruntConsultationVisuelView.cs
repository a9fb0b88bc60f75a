/*
 * Wraps a VisaModuleEmpruntConsultationVisuel entity for display, exposing who placed and who
 * removed the visa, a comment, the placement and removal dates, and the visa type. Every property
 * is read and written through one of the static descriptors declared first, using GetValue and
 * SetValue. There are no computed values and no logic linking one property to another.
 */
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Common;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    /// <summary>
    /// Implémente la couche View pour Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.VM.Entités.VisaModuleEmpruntConsultationVisuel
    /// </summary> 
    public class VisaModuleEmpruntConsultationVisuelView : EntityViewBase<VisaModuleEmpruntConsultationVisuel>
    {
        /// <summary>
        /// Instance descriptor for the view itself, declared in the same way as in the other
        /// consultation views.
        /// </summary>
        public static readonly EntityInstanceProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView> VisaModuleEmpruntConsultationVisuelViewInstance =
            new EntityInstanceProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView>();
        /// <summary>
        /// Each value descriptor takes the property name as a string, and its last type argument
        /// matches the type of the property it backs below.
        /// </summary>
        public static readonly EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, string> CodeCollaborateurPoseProperty =
            new EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, string>("CodeCollaborateurPose");
        public static readonly EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, string> CodeCollaborateurRetraitProperty =
            new EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, string>("CodeCollaborateurRetrait");
        public static readonly EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, string> CommentaireProperty =
            new EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, string>("Commentaire");
        public static readonly EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, DateTime?> DatePoseProperty =
            new EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, DateTime?>("DatePose");
        public static readonly EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, DateTime?> DateRetraitProperty =
            new EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, DateTime?>("DateRetrait");
        public static readonly EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, EnumTypeVisa> TypePoseProperty =
            new EntityValueProperty<VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView, EnumTypeVisa>("TypePose");


        /// <summary>
        /// The collaborator codes for placing and for removing the visa are stored separately, so
        /// each can be set on its own.
        /// </summary>
        public string CodeCollaborateurPose
        {
            get { return this.GetValue(CodeCollaborateurPoseProperty); }
            set { this.SetValue(CodeCollaborateurPoseProperty, value); }
        }


        public string CodeCollaborateurRetrait
        {
            get { return this.GetValue(CodeCollaborateurRetraitProperty); }
            set { this.SetValue(CodeCollaborateurRetraitProperty, value); }
        }


        /// <summary>
        /// Free text, passed straight to SetValue with no length check or trimming in this class.
        /// </summary>
        public string Commentaire
        {
            get { return this.GetValue(CommentaireProperty); }
            set { this.SetValue(CommentaireProperty, value); }
        }


        /// <summary>
        /// Both dates are nullable DateTime values, so a visa can carry a placement date with no
        /// removal date.
        /// </summary>
        public DateTime? DatePose
        {
            get { return this.GetValue(DatePoseProperty); }
            set { this.SetValue(DatePoseProperty, value); }
        }


        public DateTime? DateRetrait
        {
            get { return this.GetValue(DateRetraitProperty); }
            set { this.SetValue(DateRetraitProperty, value); }
        }


        /// <summary>
        /// TypePose uses EnumTypeVisa, which is not nullable, unlike the two dates.
        /// </summary>
        public EnumTypeVisa TypePose
        {
            get { return this.GetValue(TypePoseProperty); }
            set { this.SetValue(TypePoseProperty, value); }
        }
        
    }
}
