/*
 * These values match Outlook's OlRecurrenceType, which has no 4.
 */
namespace PriviZo.SDK.COM_InterOP
{
    public enum OlRepeatTypes
    {
        olRecursDaily = 0,
        olRecursWeekly = 1,
        olRecursMonthly = 2,
        olRecursMonthNth = 3,
        olRecursYearly = 5,
        olRecursYearNth = 6
    }
}
