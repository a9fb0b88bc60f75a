/*
 * Root record of a fixed-asset import: account, label, acquisition data and amounts, plus nested
 * depreciation, assignment, vehicle and document records. Both dates are reduced to their calendar
 * day at midnight UTC when assigned.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class FixedAssetImport
    {
        private DateTimeOffset _accountingPeriodEndDate;
        private DateTimeOffset _purchasedDate;

        public string AccountNumber { get; set; }
        public DateTimeOffset AccountingPeriodEndDate
        {
            get
            {
                return _accountingPeriodEndDate;
            }
            set
            {
                // An unset date reads as DateTimeOffset.MinValue. A set date keeps the day as
                // written, so 2022-01-01T00:30+01:00 stays 2022-01-01 and does not become
                // 2021-12-31 in UTC.
                _accountingPeriodEndDate = new DateTimeOffset(DateTime.SpecifyKind(value.Date, DateTimeKind.Utc), TimeSpan.Zero);
            }
        }
        public string OrderNumber { get; set; }
        public string Label { get; set; }
        public AcquisitionTypeImport AcquisitionType { get; set; }
        /// <summary>
        /// Nature du bien pour les véhicules, null pour les autres biens
        /// </summary>
        public PropertyTypeImport? Type { get; set; }
        public DateTimeOffset PurchasedDate
        {
            get
            {
                return _purchasedDate;
            }
            set
            {
                _purchasedDate = new DateTimeOffset(DateTime.SpecifyKind(value.Date, DateTimeKind.Utc), TimeSpan.Zero);
            }
        }
        public decimal PurchasedAmount { get; set; }
        public PropertyStateImport? State { get; set; }
        public string Comment { get; set; }
        public DepreciationImport Depreciation { get; set; }
        public AssignementImport Assignement { get; set; }
        /// <summary>
        /// The nested records and the document list are plain references that stay null until
        /// assigned.
        /// </summary>
        public VehicleImport Vehicle { get; set; }
        public List<FixedAssetDocumentImport> ListeDocument { get; set; }
    }
}
