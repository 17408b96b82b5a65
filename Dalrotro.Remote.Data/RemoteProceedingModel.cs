/*
 * Holds one court proceeding entry as plain data, together with its matter, client, customer and
 * reminder details. Dates are strings rather than DateTime, so no date format is checked here.
 */
using System;

namespace Dalrotro.Remote.Data
{
    public class RemoteProceedingModel
    {
        public long ProceedingId { get; set; }
        public string caseRnd { get; set; }
        /// <summary>
        /// Nullable, so an entry can exist without a Guid alongside its numeric ProceedingId.
        /// </summary>
        public Guid? ProceedingGuid { get; set; }
        public string ProceedingDate { get; set; }
        public string NextProceedingDate { get; set; }
        /// <summary>
        /// StageId and NextStageId are optional ints, each paired with a Stage or NextStage name
        /// string.
        /// </summary>
        public int? StageId { get; set; }
        public string Stage { get; set; }
        public int? NextStageId { get; set; }
        public string NextStage { get; set; }
        public string CourtHall { get; set; }
        public string Description { get; set; }
        public long? AssociateId { get; set; }
        public string AddAssociates { get; set; }
        public long ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public long CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string FirmContactNo { get; set; }
        public string ProceedingFilePath { get; set; }
        public bool IsActive { get; set; }
        public string MatterTitle { get; set; }
        public int MatterId { get; set; }
        public string MatterCode { get; set; }
        public string ClientName { get; set; }
        public string Bytes { get; set; }
        public string SMSSent { get; set; }
        public string CourtCaseNo { get; set; }
        public string To { get; set; }
        public string CourtName { get; set; }
        /// <summary>
        /// DayBefore and Reminder are nullable ints, so either can be left unset.
        /// </summary>
        public int? DayBefore { get; set; }
        public int? Reminder { get; set; }
        public bool UpdateToClient { get; set; }
    }
}
