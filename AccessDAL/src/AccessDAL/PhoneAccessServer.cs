/*
 * Copies every row of a table loaded from fileName into the YbPhoneAccess table, one parameterised
 * INSERT per row, and returns the sum of the affected-row counts. Column 0 of each source row is
 * skipped, and columns 1 to 6 feed the six target fields in order.
 */
using System;
using garsavan.Entity;
using garsavan.Utility;
using System.Data.OleDb;
using System.Data;

namespace AccessDAL
{
    public class PhoneAccessServer
    {
        /// <summary>
        /// Returns the total number of rows inserted: for three source rows that each insert one
        /// record, the result is 3. Any exception is written to the console and thrown again, so
        /// the caller gets no count for rows inserted before the failure.
        /// </summary>
        public static int Input(EntYbPhoneAccess register, string fileName)
        {
            int num = 0;
            try
            {
                DataTable dt = new DataTable();
                dt = DBHelperAccess.GetInput(fileName);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int r = 0;
                        string sqlInput = "INSERT into YbPhoneAccess([Number],[Province],[City],[Code],[PostNum],[Simtype]) VALUES (@Number,@Province,@City,@Code,@PostNum, @Simtype)";
                        OleDbParameter[] parms = new OleDbParameter[]{
                                            new OleDbParameter("@Number", OleDbType.VarChar),
                                            new OleDbParameter("@Province", OleDbType.VarChar),
                                            new OleDbParameter("@City", OleDbType.VarChar),
                                            new OleDbParameter("@Code", OleDbType.VarChar),
                                            new OleDbParameter("@PostNum", OleDbType.VarChar),
                                            new OleDbParameter("@Simtype", OleDbType.VarChar)};
                        // Cells are read by position, so the source layout must keep Number
                        // through Simtype in columns 1 to 6; an empty DBNull cell becomes an empty
                        // string through ToString.
                        parms[0].Value = dt.Rows[i][1].ToString();
                        parms[1].Value = dt.Rows[i][2].ToString();
                        parms[2].Value = dt.Rows[i][3].ToString();
                        parms[3].Value = dt.Rows[i][4].ToString();
                        parms[4].Value = dt.Rows[i][5].ToString();
                        parms[5].Value = dt.Rows[i][6].ToString();

                        r = DBHelperAccess.ExecuteCommand(sqlInput, parms);
                        num += r;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e ;
            }
            return num;
        }
    }
}
