/*
 * Nullable bounds of a date range; UploadedOnAnyDate leaves both null.
 */
using System;

namespace Dalrotro.Sync
{
    public class DateModel
    {
        public Nullable<DateTime> FromDate { get; set; }
        public Nullable<DateTime> ToDate { get; set; }
    }
}
