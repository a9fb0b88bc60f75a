/*
 * Groups the three lettrage sub-models, DelettrageUI, LettrageAutoUI and AnomaliesLettrageUI,
 * under one Guid key; each reference is null until it is assigned.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class ConsultationLettrageUI
    {
        [Data.Key]
        public Guid Key { get; set; }
        public DelettrageUI DelettrageUI { get; set; }
        public LettrageAutoUI LettrageAutoUI { get; set; }
        public AnomaliesLettrageUI AnomaliesLettrageUI { get; set; }
    }
}
