/*
 * Builds date ranges whose EndTime is the start of the next period: a day, a week starting on
 * Monday, a month or a year. It also offers named ranges relative to the local clock, and each
 * static property builds a new instance on every read, so the values follow the current time.
 */
using System;

namespace DailyTask
{
    public class TaskTimeRange
    {
        /// <summary>
        /// Returns midnight at the start of dt's day, dropping the time of day.
        /// </summary>
        static DateTime GetBeginTimeOfDay(DateTime dt)
        {
            return new DateTime(dt.Year, dt.Month, dt.Day);
        }

        public static TaskTimeRange GetDayRangeOf(DateTime dt)
        {
            var dayBegin = GetBeginTimeOfDay(dt);
            return new TaskTimeRange()
            {
                BeginTime = dayBegin,
                EndTime = dayBegin.AddDays(1)
            };
        }

        public static TaskTimeRange GetWeekRangeOf(DateTime dt)
        {
            System.DayOfWeek week = dt.DayOfWeek;
            // DayOfWeek counts Sunday as 0, so a Wednesday (3) moves back 2 days to Monday. A
            // Sunday would move forward one day, which the check below pulls back 7 days to the
            // Monday before it.
            DateTime beginOfWeek = GetBeginTimeOfDay(dt).AddDays((int)week * -1 + 1);
            if (week == DayOfWeek.Sunday)
            {
                beginOfWeek = beginOfWeek.AddDays(-7);
            }
            return new TaskTimeRange()
            {
                BeginTime = beginOfWeek,
                EndTime = beginOfWeek.AddDays(7)
            };
        }

        public static TaskTimeRange GetMonthRangeOf(DateTime dt)
        {
            DateTime beginOfMonth = new DateTime(dt.Year, dt.Month, 1);
            // Adding the month's day count lands on the first of the next month; for example,
            // February 2024 has 29 days, giving March 1.
            return new TaskTimeRange() { BeginTime = beginOfMonth, EndTime = beginOfMonth.AddDays(DateTime.DaysInMonth(dt.Year, dt.Month)) };
        }

        public static TaskTimeRange GetYearRangeOf(DateTime dt)
        {
            DateTime begin = new DateTime(dt.Year, 1, 1);
            return new TaskTimeRange() { BeginTime = begin, EndTime = new DateTime(dt.Year + 1, 1, 1) };
        }

        public static TaskTimeRange Today { get { return GetDayRangeOf(DateTime.Now); } }
        /// <summary>
        /// Begins on a fixed early date and ends at today's midnight, covering everything before
        /// today.
        /// </summary>
        public static TaskTimeRange BeforeToday { get { return new TaskTimeRange() { BeginTime = new DateTime(1900, 1, 1), EndTime = DateTime.Now.Date }; } }
        public static TaskTimeRange Yesterday { get { return GetDayRangeOf(DateTime.Now.AddDays(-1)); } }
        public static TaskTimeRange ThisWeek { get { return GetWeekRangeOf(DateTime.Now); } }
        public static TaskTimeRange LastWeek { get { return GetWeekRangeOf(DateTime.Now.AddDays(-7)); } }
        public static TaskTimeRange ThisMonth { get { return GetMonthRangeOf(DateTime.Now); } }
        /// <summary>
        /// AddMonths clamps the day, so March 31 becomes the last day of February, which still
        /// falls in the previous month.
        /// </summary>
        public static TaskTimeRange LastMonth { get { return GetMonthRangeOf(DateTime.Now.AddMonths(-1)); } }
        public DateTime BeginTime { get; set; }

        public DateTime EndTime { get; set; }

    }
}
