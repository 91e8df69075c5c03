/*
 * Runs a trial-period check stored in one encrypted file. The record holds a start date, the date
 * the program was last used and a day count. verdict decrypts and checks the record and returns
 * null when use is allowed, or a message string otherwise. write re-encrypts the record with today
 * as the last-use date, using the startTime and times that verdict loaded, so verdict has to run
 * first.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace HISdataengine.Util
{
    public class Business
    {
        /// <summary>
        /// 密钥
        /// </summary>
         private string strKey;
        /// <summary>
        /// 开始时间
        /// </summary>
         private string startTime;
        /// <summary>
        /// 试用天数
        /// </summary>
         private int times;
        /// <summary>
        /// 私有UserKey对象
        /// </summary>
         private UserKey tes;
         
        /// <param name="strKey">密钥</param>
        public Business(String strKey)
        {
            this.strKey = strKey;
            // The record file path is fixed here.
            tes = new UserKey("D:\\myuser");
        }

        public void write()
        {
            DateTime now = DateTime.Now;
            int year = now.Year;
            int month = now.Month;
            int day = now.Day;
            // Month and day are not zero-padded; Convert.ToDateTime reads this form back in
            // verdict.
            string useStartTime = year + "-" + month + "-" + day;
            // The record layout is start*lastuse^days, the same layout verdict splits apart.
            string msg = startTime + "*" + useStartTime + "^" + times;
            string msg1 = tes.EncryptDES(msg, strKey);
            tes.WriteTest(msg1);
        }
        public string verdict()
        {
            string mingwen = tes.ReadTest();
            if (mingwen != null)
            {
                // DecryptDES returns its input unchanged when it fails, so a file that is not
                // ciphertext for this key usually fails the * and ^ test below.
                string jiemi = tes.DecryptDES(mingwen, strKey);
                if ((!jiemi.Contains("*")) || (!jiemi.Contains("^")))
                {
                    return "文件内容不正确";
                }
                try
                {
                    int index1 = jiemi.IndexOf("*");
                    int index2 = jiemi.IndexOf("^");
                    // Example: "A*B^30" gives index1 = 1 and index2 = 3, so startTime is "A",
                    // useTime is the single character "B" and times is 30.
                    int length1 = index2 - index1 - 1;
                    startTime = jiemi.Substring(0, index1);
                    string useTime = jiemi.Substring(index1 + 1, length1);
                    times = Convert.ToInt32(jiemi.Substring(index2 + 1));
                    // Errors parsing the dates or the day count fall into the catch and return the
                    // file-content message.
                    DateTime endTime = Convert.ToDateTime(startTime).AddDays(times);
                    DateTime nowTime = DateTime.Now;
                    // Expiry is checked first. Only a trial that is still valid goes on to compare
                    // now with the stored last-use date, and a clock set to an earlier day is
                    // rejected.
                    if (nowTime > endTime)
                    {
                        return "系统未注册，请与开发商联系！";
                    }
                    else
                    {
                       DateTime lastUseTime = Convert.ToDateTime(useTime);
                        if (nowTime < lastUseTime)
                        {
                            return "系统时间不正确，请改正！";
                        }

                    }
                }
                catch (Exception)
                {
                    return "文件内容不正确";
                }
            }
            else
            {

                return "缺少项目文件，D盘myuser！";
            }
            return null;
        }


    }
}
