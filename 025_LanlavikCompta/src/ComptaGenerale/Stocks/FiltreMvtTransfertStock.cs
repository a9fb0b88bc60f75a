/*
 * Message contract for filtering stock transfer movements, with every property sent as a message
 * header. The two linked stock account ids are nullable, so either can be absent. The other
 * properties default to Guid.Empty or DateTime.MinValue when unset.
 */
namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;

    [MessageContract]
    public class FiltreMvtTransfertStock
    {
        [MessageHeader]
        public Guid DossierId { get; set; }
        [MessageHeader]
        public Guid CompteId { get; set; }
        [MessageHeader]
        public Guid PeriodeSituationId { get; set; }
        [MessageHeader]
        public DateTime PeriodeSituationDateFin { get; set; }
        [MessageHeader]
        public Guid PeriodeExerciceId { get; set; }
        [MessageHeader]
        public Guid? CompteLieStockMagasinId { get; set; }
        [MessageHeader]
        public Guid? CompteLieStockEnCoursId { get; set; }
    }
}
