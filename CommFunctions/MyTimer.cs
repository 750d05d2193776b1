/*
 * Gives the current local time as text in yyyy-MM-dd HH:mm:ss form, with hours on a 24-hour clock.
 */
using System;

namespace CommFunctions
{
    /// <summary>
    /// 系统时间
    /// </summary>
    public class MyTimer
    {
        //获取系统时间、包括时分秒
        public static string GetSystemDateTimeNow()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
