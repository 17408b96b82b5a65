/*
 * Holds one time-report row: associate, client and case names, with total, billable and
 * non-billable time as decimal values.
 */
namespace Dalrotro.Remote.Data
{
    public class TimeTrackingReportModel
    {
        public long UserId { get; set; }
        public string AssociateName { get; set; }
        public decimal TotalTime { get; set; }
        public decimal BillableTime { get; set; }
        public decimal NonBillableTime { get; set; }
        public string ClientName { get; set; }
        public int ClientId { get; set; }
        public string CaseTitle { get; set; }
    }
}
