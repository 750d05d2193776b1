/*
 * Turns amounts and dates into Chinese capital numerals. getMoney rounds to whole fen and spells
 * the yuan digits with place units. It adds 万 or 亿 at each four-digit group that is not all zero,
 * and a single 零 for each run of zeros, before the jiao and fen. getDateEnd parses a date and
 * passes the year, month and day to getDate with piaoju on.
 */
using System;

namespace Print
{
    /// <summary>
    /// 金额、日期转中文大写
    /// </summary>
    public static class GreatChar
    {
        static string[] nums = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        static string[] units = new string[] { "", "拾", "佰", "仟" };
        static string[] groups = new string[] { "", "万", "亿" };

        /// <summary>
        /// 金额大写，如 1234.56 => 壹仟贰佰叁拾肆元伍角陆分；不是金额时返回""
        /// </summary>
        public static string getMoney(string num)
        {
            decimal d;
            if (!decimal.TryParse(num, out d) || d < 0)
                return "";
            // Convert.ToInt64 rounds half to even: 1.005 gives 100.5 fen, which is rounded to 100.
            long fen = Convert.ToInt64(d * 100);
            long yuan = fen / 100;
            int jiao = (int)(fen / 10 % 10);
            fen = fen % 10;
            string s = "";
            string str = yuan.ToString();
            bool zero = false;
            // Trace for 10203: 壹 takes 万 at place 4, the zero sets the flag, then comes 零贰佰,
            // another zero, then 零叁, giving 壹万零贰佰零叁.
            for (int i = 0; i < str.Length; i++)
            {
                int n = str[i] - '0';
                int p = str.Length - 1 - i;
                if (n == 0)
                    zero = true;
                else
                {
                    if (zero)
                        s += nums[0];
                    zero = false;
                    s += nums[n] + units[p % 4];
                }
                //每四位加万、亿
                if (p % 4 == 0 && p > 0 && str.Substring(Math.Max(0, i - 3), Math.Min(4, i + 1)).Trim('0') != "")
                    s += groups[p / 4];
            }
            if (jiao == 0 && fen == 0)
                return (s == "" ? nums[0] : s) + "元整";
            // With zero jiao, a 零 fills its place: 12.05 gives 壹拾贰元零伍分, while 0.5 has no yuan and
            // gives just 伍角.
            if (s != "")
                s += "元";
            if (jiao != 0)
                s += nums[jiao] + "角";
            else if (s != "")
                s += nums[0];
            if (fen != 0)
                s += nums[fen] + "分";
            return s;
        }

        /// <summary>
        /// 日期大写：四位的年逐位写，如 2024 => 贰零贰肆；月、日按数写，如 15 => 壹拾伍。
        /// piaoju为true时按票据写法防涂改：壹至玖和壹拾、贰拾、叁拾前加"零"，如 1 => 零壹、20 => 零贰拾
        /// </summary>
        public static string getDate(string num, bool piaoju)
        {
            string s = "";
            if (num.Length > 2)
            {
                foreach (char c in num)
                    s += nums[c - '0'];
                return s;
            }
            // For 0 the result is empty, or just 零 with piaoju; the input must be digits only,
            // since Convert.ToInt32 throws otherwise.
            int n = Convert.ToInt32(num);
            if (n >= 10)
                s = nums[n / 10] + "拾";
            if (n % 10 != 0)
                s += nums[n % 10];
            if (piaoju && (n < 10 || n % 10 == 0))
                s = nums[0] + s;
            return s;
        }

        /// <summary>
        /// 整个日期大写，如 2024-01-15 => 贰零贰肆年零壹月壹拾伍日；不是日期时原样返回
        /// </summary>
        public static string getDateEnd(string date)
        {
            DateTime dt;
            // TryParse follows the current culture's date formats.
            if (!DateTime.TryParse(date, out dt))
                return date;
            return getDate(dt.Year.ToString(), true) + "年" + getDate(dt.Month.ToString(), true) + "月" + getDate(dt.Day.ToString(), true) + "日";
        }
    }
}
