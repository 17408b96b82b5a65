/*
 * Turns a DateFilter choice into a DateModel range, and converts loosely typed values to DateTime.
 * GetFromAndToDate reads the clock several times and returns bounds at midnight, except for the
 * multi-month filters, whose end is the current moment. DateToDB checks the value with IsValidDate
 * before parsing it, so empty or unparseable input never reaches a parse call that throws; it ends
 * as DateTime.MinValue instead.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Dalrotro.Sync
{
    public static class DateFormatter
    {
        /// <summary>
        /// Any filter not matched falls to default and returns both bounds null, the same result as
        /// UploadedOnAnyDate.
        /// </summary>
        public static DateModel GetFromAndToDate(DateFilter dateFilter)
        {
            DateModel dateModel = new DateModel();

            // Only the UploadedThisMonth case reads these; the other cases call DateTime.Now
            // again.
            int year = DateTime.Now.Date.Year, month = DateTime.Now.Date.Month;

            switch (dateFilter)
            {
                case DateFilter.UploadedOnAnyDate: //All  
                    dateModel.FromDate = null;
                    dateModel.ToDate = null;
                    break;
                case DateFilter.Today:
                    // Both bounds are the same midnight, so the range spans a single calendar day.
                    dateModel.FromDate = DateTime.Now.Date;
                    dateModel.ToDate = DateTime.Now.Date;
                    break;
                case DateFilter.Yesterday:
                    dateModel.FromDate = DateTime.Now.Date.AddDays(-1);
                    dateModel.ToDate = DateTime.Now.Date.AddDays(-1);
                    break;
                case DateFilter.UploadedThisWeek:
                    // DayOfWeek counts from Sunday as 0, so the week runs Sunday to Saturday: on a
                    // Wednesday (3) FromDate is three days back and ToDate is six days after that.
                    dateModel.FromDate = DateTime.Now.Date.AddDays(-Convert.ToInt16(DateTime.Now.Date.DayOfWeek));
                    dateModel.ToDate = Convert.ToDateTime(dateModel.FromDate).Date.AddDays(6);
                    // From To Week Date
                    break;
                case DateFilter.UploadedThisMonth: //This month
                    dateModel.FromDate = new DateTime(year, month, 1);
                    // DaysInMonth gives the last day, so in a leap-year February this ends on day
                    // 29.
                    dateModel.ToDate = new DateTime(year, month, DateTime.DaysInMonth(year, month));
                    break;
                case DateFilter.UploadedLastOneMonth: //Last one month
                    // AddMonths(-1) also rolls the year back, so a call in January yields the
                    // whole of the previous December.
                    DateTime date = DateTime.Now.AddMonths(-1);
                    dateModel.FromDate = new DateTime(date.Year, date.Month, 1).Date;
                    dateModel.ToDate = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month)).Date;
                    break;
                case DateFilter.UploadedLastTwoMonth: //Last two months
                    // The current month counts as one of the months: two months means day 1 of
                    // last month up to now, three goes back two months, six goes back five and a
                    // year goes back eleven.
                    dateModel.FromDate = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
                    // Unlike the single-day and whole-month cases, ToDate here keeps the time of
                    // day.
                    dateModel.ToDate = DateTime.Now;
                    break;
                case DateFilter.UploadedLastThreeMonth: //Last three months
                    dateModel.FromDate = new DateTime(DateTime.Now.AddMonths(-2).Year, DateTime.Now.AddMonths(-2).Month, 1);
                    dateModel.ToDate = DateTime.Now;
                    break;
                case DateFilter.UploadedLastSixMonth: //Last six months
                    dateModel.FromDate = new DateTime(DateTime.Now.AddMonths(-5).Year, DateTime.Now.AddMonths(-5).Month, 1);
                    dateModel.ToDate = DateTime.Now;
                    break;
                case DateFilter.UploadedLastOneYear: //Last one year
                    dateModel.FromDate = new DateTime(DateTime.Now.AddMonths(-11).Year, DateTime.Now.AddMonths(-11).Month, 1);
                    dateModel.ToDate = DateTime.Now;
                    break;
                default:
                    break;
            }
            return dateModel;
        }

        /// <summary>
        /// Null, empty and unparseable values all return DateTime.MinValue:
        /// Convert.ToDateTime(null) gives that value, and GetDate(1, 1, 1) builds the same one.
        /// </summary>
        public static DateTime DateToDB(Object value)
        {
            if (value == null)
                return Convert.ToDateTime(null);
            else if (String.IsNullOrEmpty(value.ToString()))
                return Convert.ToDateTime(null);
            else if (IsValidDate(value) == false)
                return GetDate(1, 1, 1);
            else
                // The machine's culture first, then en-IN, in the order IsValidDate tries them.
                return DateTime.TryParse(value.ToString(), out DateTime date) ? date : Convert.ToDateTime(value, new CultureInfo("en-IN"));
        }

        /// <summary>
        /// Tries the current culture first, then en-IN, so a string the machine's culture rejects
        /// can still pass; a null value gives false rather than an exception.
        /// </summary>
        public static bool IsValidDate(object value)
        {
            bool isValid = false;
            if (value != null)
            {
                DateTime dtParam;
                isValid = DateTime.TryParse(value.ToString(), out dtParam);
                /*========== if the current culture fails, then try EN-IN ============== */
                if (isValid == false)
                {
                    isValid = DateTime.TryParse(value.ToString(), new CultureInfo("en-IN"), DateTimeStyles.None, out dtParam);
                }
            }
            return isValid;
        }

        /// <summary>
        /// The DateTime constructor throws ArgumentOutOfRangeException for an impossible year,
        /// month or day.
        /// </summary>
        public static DateTime GetDate(int year, int month, int day)
        {
            return new DateTime(year, month, day);
        }
    }
}
