/*
 * Turns a brand-specific lot or date code into a yyyyMMdd date string, using the current year to
 * fill in the decade that the code leaves out. For KEC codes, AnalysisData calls GetDaysOfWeeks to
 * turn a week number into the date that week starts.
 */
using System;

namespace UAS_特殊解析规则
{
    public class Analysis
    {
        /// <summary>
        /// Returns an empty string for any brand other than MURATA or KEC, or when item is not
        /// LOTNO or DATECODE (case-insensitive).
        /// </summary>
        public static string AnalysisData(string Brand, string item, string Data)
        {
            string tmp_str = "";

            switch (Brand)
            {
                case "MURATA":
                    if(item.ToUpper() == "LOTNO" || item.ToUpper() == "DATECODE")
                    {
                        string _year;
                        string _month;
                        string _day;

                        string _decade;

                        int _decadeYear;

                        int _thisYear;

                        // In a MURATA code, character 2 is the last digit of the year, character 3
                        // is the month and characters 4–5 are the day.
                        _year = Data.Substring(2, 1);
                        _month = Data.Substring(3, 1);
                        _day = Data.Substring(4, 2);

                        _decade = DateTime.Now.Year.ToString().Substring(0, 3);

                        _decadeYear = int.Parse(_decade + _year);
                        _thisYear = DateTime.Now.Year;

                        // A year later than the current one is moved back a decade: in 2024, digit
                        // 7 gives 2027, so it becomes 201 + "7" = 2017.
                        if(!(_decadeYear <= _thisYear))
                        {
                            _year = (int.Parse(_decade) - 1) + _year;
                        }
                        else
                        {
                            _year = _decadeYear.ToString();
                        }

                        // Months 10–12 are written as O, N and D; any other character is
                        // zero-padded, so "5" becomes "05".
                        switch(_month)
                        {
                            case "O":
                                _month = "10";
                                break;

                            case "N":
                                _month = "11";
                                break;

                            case "D":
                                _month = "12";
                                break;

                            default:
                                _month = "0" + _month;
                                break;
                        }

                        tmp_str = _year + _month + _day;
                    }
                    break;

                case "KEC":
                    if(item.ToUpper() == "LOTNO" || item.ToUpper() == "DATECODE")
                    {
                        string _year;
                        string _week;

                        DateTime _FDate;

                        // In a KEC code, character 0 is the last digit of the year and characters
                        // 1–2 are the week number.
                        _year = Data.Substring(0, 1);
                        _week = Data.Substring(1, 2);

                        _FDate = DateTime.Now;

                        // Picks the latest year ending in that digit that is not after the current
                        // year: in 2024, digit 7 gives 2017 / 10 * 10 + 7 = 2017. The bool result
                        // is ignored, so a rejected year or week leaves DateTime.MinValue, which
                        // is formatted as 00010101.
                        GetDaysOfWeeks((DateTime.Now.Year - int.Parse(_year)) / 10 * 10 + int.Parse(_year), int.Parse(_week), out _FDate);

                        tmp_str = _FDate.ToString("yyyyMMdd");
                    }
                    break;
            }

            return tmp_str;
        }

        /// <summary>
        /// 获取某年某周的第一天日期    
        /// </summary>   
        /// <param name="year">年份</param>      
        /// <param name="index">周</param>      
        /// <returns>返回</returns>   
        public static bool GetDaysOfWeeks(int year, int index, out DateTime first)
        {
            // The out value stays at DateTime.MinValue when the year or week is out of range.
            first = DateTime.MinValue;
            if (year < 1700 || year > 9999)
                return false;
            if (index <= 0 || index > 53)
                return false;

            DateTime firstDay = new DateTime(year, 1, 1);
            DateTime lastDay = new DateTime(year + 1, 1, 1).AddMilliseconds(-1);
            
            // Holds the day of the week of January 1 as a number, with Sunday as 0.
            int weeknow = 0;
            if(Convert.ToInt32(firstDay.DayOfWeek.ToString("d")) > 0)
                weeknow = Convert.ToInt32(firstDay.DayOfWeek.ToString("d"));

            if (weeknow == 7)
            {
                weeknow = 0;
            }

            if(index == 1)
            {
                first = firstDay;
            }
            else
            {
                // Week 2 starts on the first Sunday after January 1. For 2024, January 1 is a
                // Monday (1), so week 2 starts 6 days later on January 7, and week 3 starts on
                // January 14.
                first = firstDay.AddDays(7 - weeknow + (index - 2) * 7);
            }

            // A week that would start in the next year returns false, but first still holds that
            // date.
            if (first > lastDay)
            {
                return false;
            }
            return true;
        }
    }
}
