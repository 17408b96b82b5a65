/*
 * Groups timesheet entries for a calendar view. RemoteCalendarModel carries the current date and
 * day, one date string for each weekday from Monday to Sunday, and a list of RemoteTimesheetModel
 * entries. All dates and times are strings, so no format is enforced here.
 */
using System.Collections.Generic;

namespace Dalrotro.Remote.Data
{
    public class RemoteCalendarModel
    {
        public string CurrentDate { get; set; }
        public string CurrentDay { get; set; }
        public int CurrentDayNo { get; set; }
        /// <summary>
        /// Null until assigned, because there is no initializer.
        /// </summary>
        public List<RemoteTimesheetModel> TimesheetCollection { get; set; }
        public string MondayDate { get; set; }
        public string TuesdayDate { get; set; }
        public string WednesdayDate { get; set; }
        public string ThursdayDate { get; set; }
        public string FridayDate { get; set; }
        public string SaturdayDate { get; set; }
        public string SundayDate { get; set; }
    }

    public class RemoteTimesheetModel
    {
        public int TimesheetId { get; set; }
        public int MatterId { get; set; }
        public string Matter { get; set; }
        public string MatterCode { get; set; }
        public string Date { get; set; }
        public bool Billable { get; set; }
        public string Description { get; set; }
        public string WorkDone { get; set; }
        /// <summary>
        /// TotalTime, BillableTime and NonBillableTime are strings here, unlike the decimal fields
        /// of TimeTrackingReportModel.
        /// </summary>
        public string TotalTime { get; set; }
        public string BillableTime { get; set; }
        public string ClientName { get; set; }
        public int UserId { get; set; }
        public int CustomerId { get; set; }
        public string NonBillableTime { get; set; }
        public string FromTime { get; set; }
        public string ToTime { get; set; }
        public int ActivityId { get; set; }
    }
}
