/*
 * Wraps one OLE DB connection to a Jet database file and gives subclasses helpers to run SQL over
 * it. The constructor builds the connection, and every helper uses that same connection object.
 * executeNoQuary, executeScaler and getdt each open the connection, run their command and close it
 * in a finally block. executeNonQureyNoOpenCon opens and closes nothing, so its caller must open
 * the connection first and close it afterwards.
 */
using System.Data.OleDb;
using System.Data;
using Models;

namespace DAL
{
    public class BaseDao
    {
        private string conString;
        /// <summary>
        /// One connection per instance, shared by every command and adapter this class and its
        /// subclasses create.
        /// </summary>
        private OleDbConnection oleCon;
        private SystemArugment systemArgument = new SystemArugment();


        #region 1.初始化

        public BaseDao()//构造方法
        {
            conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=myDao.mdb";

            //制作连接准备对象
            oleCon = new OleDbConnection(conString);
        }

        #endregion

        #region 2.操作 连接connection 方法

        public void openCon()//打开oleCon
        {
            // Open throws InvalidOperationException on a connection that is already open, so the
            // state check lets callers call this more than once.
            if (oleCon.State != ConnectionState.Open)//判断是否已打开
            {
                oleCon.Open();
            }
        }

        public void closeCon()//关闭oleCon
        {
            // Close on a connection that is already closed does nothing, so this can run after any
            // helper without checking state.
            if (oleCon != null)
            {
                oleCon.Close();
            }
        }

        #endregion

        #region 3.获取 命令 command 对象

        /// <summary>
        /// 获取命令 对象
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>oleCom对象</returns>
        protected OleDbCommand getOleCom(string sql)
        {
            // The command is bound to the shared connection but not opened; the caller must call
            // openCon before executing it.
            OleDbCommand oleCom = new OleDbCommand(sql, oleCon);//制作命令对象

            return oleCom;
        }

        #endregion

        #region 5.添加参数 通过com

        /// <summary>
        /// 给com添加参数
        /// </summary>
        /// <param name="com">命令对象</param>
        /// <param name="param">cmd参数数组</param>
        protected void addPar(OleDbCommand com, params OleDbParameter[] param)
        {
            // An explicit null array is skipped; calling with no parameters gives an empty array,
            // so the loop simply adds nothing.
            if (param != null)
            {
                foreach (OleDbParameter par in param)
                {
                    com.Parameters.Add(par);
                }
            }
        }

        #endregion

        #region 6.增删改1_返回受影响行数 executeNoQuery()

        protected int executeNoQuary(string sql, params OleDbParameter[] param)
        {
            OleDbCommand com = new OleDbCommand(sql, oleCon);
            int row = 0;

            openCon();

            addPar(com, param);
            try
            {
                row = com.ExecuteNonQuery();
            }
            finally
            {
                // Closing in finally releases the connection even when the statement throws, and
                // it also closes a connection a caller opened beforehand.
                closeCon();
            }

            return row;
        }

        /// <summary>
        /// This does not open or close the connection, so several statements can share one open
        /// connection; the caller must open it first and close it afterwards.
        /// </summary>
        protected int executeNonQureyNoOpenCon(string sql, params OleDbParameter[] param)
        {
            int row = 0;
            OleDbCommand com = new OleDbCommand(sql, oleCon);
            addPar(com, param);
            row = com.ExecuteNonQuery();
 
            return row;
        }

        #endregion

        #region 7.执行 查询的 总数1 executeScaler();

        /// <summary>
        /// executeScaler() 执行返回 结果为 一个 值
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        protected object executeScaler(string sql, params OleDbParameter[] param)
        {
            OleDbCommand com = new OleDbCommand(sql, oleCon);
            object totalCount = 0;

            openCon();

            addPar(com, param);

            try
            {
                // ExecuteScalar returns the first column of the first row, or null when the query
                // yields no rows.
                totalCount = com.ExecuteScalar();
            }
            finally
            {
                closeCon();
            }

            return totalCount;
        }

        #endregion

        #region 10.返回结果 dataTable public DataTable getdt(string sql);

        public DataTable getdt(string sql)//通过dataAdapter 返回表格
        {
            openCon();
            // The adapter uses the shared connection, which is already open here, and the finally
            // block closes it once Fill has finished.
            OleDbDataAdapter adapter = new OleDbDataAdapter(sql, oleCon);
            DataTable dt = new DataTable();

            try
            {
                adapter.Fill(dt);//dt是查询返回值
            }
            finally
            {
                closeCon();
            }

            return dt;

        }

        #endregion

    }
}
