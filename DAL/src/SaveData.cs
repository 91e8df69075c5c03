/*
 * Reads and writes data in the Jet tables through BaseDao helpers. It copies the HotelPad.hotel
 * array into hotelpad rows and reads or updates the time fields in row ID 2 of iftime.
 */
using Models;
using System;
using System.Data.OleDb;
using System.Linq;

namespace DAL
{
    public class SaveData:BaseDao
    {
        public void update_hotelpad()
        {
            string sql = "";
            this.openCon();

            // Element i goes to the row with ID i, so the loop starts at 1: with a length of 5,
            // rows 1 to 4 are updated and element 0 is never written.
            for (int i = 1; i < HotelPad.hotel.Length; i++)
            {
                sql = "update hotelpad set displayvalue=? where ID="+i;
               // Appending "" turns the element into a string; each call opens and closes the
               // connection on its own.
               this.executeNoQuary(sql, new OleDbParameter("@displayvalue", HotelPad.hotel[i] + ""));
            }

            this.closeCon();
        }
        public  DateTime getlastime()
        {

            string sql = "";
            this.openCon();
            sql = "select lastime from iftime where ID=2";
            // Convert.ToDateTime turns a null result (no row) into DateTime.MinValue, but a
            // database NULL (DBNull) throws InvalidCastException.
            DateTime lastime = Convert.ToDateTime(this.executeScaler(sql));
            this.closeCon();
            return lastime;
        }

        public DateTime getclotime()
        {

            string sql = "";
            this.openCon();
            sql = "select closetime from iftime where ID=2";
            DateTime closetime = Convert.ToDateTime(this.executeScaler(sql));
            this.closeCon();
            return closetime;
        }

        public  void uplastime()
        {
            string sql = "";
            this.openCon();
            // The date is stored as a short date string in the current culture, so the time of day
            // is dropped.
            string lastime = DateTime.Now.ToShortDateString();

            sql = "update iftime set lastime= ? where ID=2"; 
            try
            {
                // The non-opening variant is used because the connection was opened above, and the
                // finally block closes it.
                this.executeNonQureyNoOpenCon(sql, new OleDbParameter("@lastime", lastime));
            }
            finally
            {
                this.closeCon();
            }
        }


    }
}
