namespace Dalrotro.Sync
{
    /// <summary>
    /// Date ranges that DateFormatter turns into from and to dates.
    /// </summary>
    public enum DateFilter
    {
        None,
        All,
        UploadedOnAnyDate,
        Today,
        Yesterday,
        UploadedThisWeek,
        UploadedThisMonth,
        UploadedLastOneMonth,
        UploadedLastTwoMonth,
        UploadedLastThreeMonth,
        UploadedLastSixMonth,
        UploadedLastOneYear
    }
}
