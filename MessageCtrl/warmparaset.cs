/*
 * Holds a set of reminder switches, each paired with zero, one or two integer day counts, as a
 * plain data object with no logic of its own. Callers create it with the empty constructor, then
 * set and read the properties. Every property reads and writes its backing field directly, so
 * nothing here checks ranges, clamps values or compares related fields. Code that reads these
 * values must handle zero or negative day counts itself.
 */
using System.Windows.Forms;

namespace MessageCtrl
{
    public class warmparaset
    {
        /// <summary>
        /// Fields that are never assigned start as false or 0, so a fresh instance has every
        /// reminder off and every day count at zero.
        /// </summary>
        private bool csbirthwarm; //出生提示
        private int csbirthwarmdays;
        private bool baoxianwarm; //保险提示
        private int baoxianwarmdays;
        private bool huifangwarm;//回访提示
        private int huifangwarmdays;
        /// <summary>
        /// This switch, the one below it and bftx have no day-count field, so they carry only on or
        /// off.
        /// </summary>
        private bool workwarm;//聊天未处理提醒
        private bool beiwangwarm;//备忘提醒
        private bool jianguanwarm; //监管提示
        /// <summary>
        /// Both day counts are stored independently, and nothing in this class requires the first
        /// to be smaller than the second.
        /// </summary>
        private int jianguanwarmdays1;
        private int jianguanwarmdays2;
        private bool zlguidangwarm; //资料归档验车预警
        /// <summary>
        /// As with the pair above, these two day counts are not ordered or checked against each
        /// other.
        /// </summary>
        private int zlguidangwarmdays1;
        private int zlguidangwarmdays2;
        private bool bftx;//不分天数提醒
        private bool shxwarm;//审核提醒
        private int shxwarmdays;
        private bool danbaolssxwarm;//担保物流水未勾兑
        private int danbaolssxwarmdays;
        private bool dbshoufeiwarm;//担保收费是否已缴
        private int dbshoufeiwarmdays;
        /// <summary>
        /// Sets nothing, so every field keeps its default until a property is assigned.
        /// </summary>
        public warmparaset()
        {

        }

        /// <summary>
        /// Each property passes its value straight through, and a setter accepts any value,
        /// including negative day counts.
        /// </summary>
        public bool Csbirthwarm
        {
            get { return csbirthwarm; }
            set { csbirthwarm = value; }
        }

        public int Csbirthwarmdays
        {
            get { return csbirthwarmdays; }
            set { csbirthwarmdays = value; }
        }
        public bool Baoxianwarm
        {
            get { return baoxianwarm; }
            set { baoxianwarm = value; }
        }
        public int Baoxianwarmdays
        {
            get { return baoxianwarmdays; }
            set { baoxianwarmdays = value; }
        }
        public bool Huifangwarm
        {
            get { return huifangwarm; }
            set { huifangwarm = value; }
        }
        public int Huifangwarmdays
        {
            get { return huifangwarmdays; }
            set { huifangwarmdays = value; }
        }

        public bool Workwarm
        {
            get { return workwarm; }
            set { workwarm = value; }
        }
        public bool Beiwangwarm
        {
            get { return beiwangwarm; }
            set { beiwangwarm = value; }
        }
        public bool Jianguanwarm
        {
            get { return jianguanwarm; }
            set { jianguanwarm = value; }
        }
        /// <summary>
        /// Setting this value leaves Jianguanwarmdays2 unchanged, because the two properties are
        /// not linked.
        /// </summary>
        public int Jianguanwarmdays1
        {
            get { return jianguanwarmdays1; }
            set { jianguanwarmdays1 = value; }
        }
        public int Jianguanwarmdays2
        {
            get { return jianguanwarmdays2; }
            set { jianguanwarmdays2 = value; }
        }
        public bool Zlguidangwarm
        {
            get { return zlguidangwarm; }
            set { zlguidangwarm = value; }
        }
        public int Zlguidangwarmdays1
        {
            get { return zlguidangwarmdays1; }
            set { zlguidangwarmdays1 = value; }
        }
        public int Zlguidangwarmdays2
        {
            get { return zlguidangwarmdays2; }
            set { zlguidangwarmdays2 = value; }
        }
        public bool Bftx
        {
            get { return bftx; }
            set { bftx = value; }
        }
        public bool Shxwarm
        {
            get { return shxwarm; }
            set { shxwarm = value; }
        }
        public int Shxwarmdays
        {
            get { return shxwarmdays; }
            set { shxwarmdays = value; }
        }
        public bool Danbaolssxwarm
        {
            get { return danbaolssxwarm; }
            set { danbaolssxwarm = value; }
        }

        public int Danbaolssxwarmdays
        {
            get { return danbaolssxwarmdays; }
            set { danbaolssxwarmdays = value; }
        }
        public bool Dbshoufeiwarm
        {
            get { return dbshoufeiwarm; }
            set { dbshoufeiwarm = value; }
        }
        /// <summary>
        /// Like every day count here, any int is accepted as is, so a value of 0 or below is not
        /// rejected.
        /// </summary>
        public int Dbshoufeiwarmdays
        {
            get { return dbshoufeiwarmdays; }
            set { dbshoufeiwarmdays = value; }
        }
    }
}
