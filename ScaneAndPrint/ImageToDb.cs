/*
 * Offers one method per customer image category named in the summaries, each taking an image path
 * and returning an int. The class keeps no fields, so its methods share no state and can be called
 * in any order on one instance. Each method returns 0 whatever path it is given, null or empty
 * included.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using CommFunctions;
using System.Data.Common;
using System.Data.SqlClient;

namespace ScaneAndPrint
{
    /// <summary>
    /// Has no fields, and the parameterless constructor does nothing, so a new instance is ready to
    /// use at once.
    /// </summary>
    public class ImageToDb
    {
        public ImageToDb()
        {
        }

        /// <summary>
        /// 客户基本信息影像件类型-小额贷款借款人资料
        /// </summary>
        public int LendCustomerImgUpdate(string ImagePath)
        {
            // Result starts at 0 and nothing changes it, so 0 is returned on both the try path and
            // the catch path.
            int Result = 0;
            try
            {
                return Result;
            }
            catch
            {
                return Result;
            }
        }

        /// <summary>
        /// 客户基本信息影像件类型-个人借款人资料
        /// </summary>
        public int BorrowPepCustomerImgUpdate(string ImagePath)
        {
            // Same shape as the method above: 0 comes back for any ImagePath.
            int Result = 0;
            try
            {
                return Result;
            }
            catch
            {
                return Result;
            }
        }

        /// <summary>
        /// 客户基本信息影像件类型-个体借款人资料
        /// </summary>
        public int BorrowGetiCustomerImgUpdate(string ImagePath)
        {
            int Result = 0;
            try
            {
                return Result;
            }
            catch
            {
                return Result;
            }
        }

        /// <summary>
        /// 客户基本信息影像件类型-法人借款人资料
        /// </summary>
        public int BorrowComCustomerImgUpdate(string ImagePath)
        {
            int Result = 0;
            try
            {
                return Result;
            }
            catch
            {
                return Result;
            }
        }

        /// <summary>
        /// 客户基本信息影像件类型
        /// </summary>
        public int CustomerImgUpdate(string ImagePath)
        {
            // This covers the general customer image category, and its result is likewise always
            // 0.
            int Result = 0;
            try
            {
                return Result;
            }
            catch
            {
                return Result;
            }
        }

        /// <summary>
        /// 客户基本信息影像件类型-个人保证人资料
        /// </summary>
        public int DanbaoPepCustomerImgUpdate(string ImagePath)
        {
            int Result = 0;
            try
            {
                return Result;
            }
            catch
            {
                return Result;
            }
        }

        /// <summary>
        /// 客户基本信息影像件类型-法人或其他组织保证人资料
        /// </summary>
        public int DanbaoComCustomerImgUpdate(string ImagePath)
        {
            // Like the other six methods, this returns 0 for every input.
            int Result = 0;
            try
            {
                return Result;
            }
            catch
            {
                return Result;
            }
        }
    }
}
