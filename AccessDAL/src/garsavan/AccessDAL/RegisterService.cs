/*
 * Reads, writes and deletes rows of the Register table through DBHelperAccess, building
 * OleDbParameter arrays whose order must match the placeholders in each SQL string. Input,
 * AddRegister, DeleteRegister and ModifyRegister AES-encrypt card numbers and passwords with
 * ConstsUtil.AesKey and store them as Base64. Add, AddGame and TUpdate pass those values through
 * unchanged. The one-argument GetRegistersBySql reverses the encoding when loading rows, trying
 * AesKey and then AesKey1 for card numbers. Most public methods catch every exception and report
 * failure as zero, null or a partial count; DeleteRegisterByCardId rethrows instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using garsavan.Entity;
using System.Data.OleDb;
using garsavan.Utility;
using System.Data;

namespace garsavan.AccessDAL
{
    /// <summary>
    /// Stateless helpers; every call builds its own SQL text and parameters and hands them to
    /// DBHelperAccess, so nothing is shared between calls.
    /// </summary>
    public static class RegisterService
    {
        /// <summary>
        /// Imports the rows DBHelperAccess.GetInput reads from fileName, one insert per row, and
        /// returns the total rows affected. Column 0 is taken as the card number, column 1 as the
        /// password and column 2 as the amount. The remaining fields come from register and are the
        /// same for every row.
        /// </summary>
        public static int Input(EntRegister register, string fileName)
        {
            int ret = 0;
            try
            {
                DataTable myTable = new DataTable();

                myTable = DBHelperAccess.GetInput(fileName);

                // An empty table skips the loop, so the method returns 0 without touching the
                // database.
                if (myTable.Rows.Count > 0)
                {
                    for (int i = 0; i < myTable.Rows.Count; i++)
                    {
                        int rows = 0;

                        String safeSql = @"INSERT into Register(CardId,CardName, [PassWord], CardNum, Amount, CardStatus, WriteTime) VALUES (@CardId,@CardName, @PassWord, @CardNum, @Amount, @CardStatus, @WriteTime)";
                        // The OLE DB provider binds parameters by position, not by name, so the
                        // array order must follow the placeholder order in safeSql.
                        OleDbParameter[] values =
                             {                        
                             new OleDbParameter("@CardId",OleDbType.VarChar),
                             new OleDbParameter("@CardName",OleDbType.VarChar),
                             new OleDbParameter("@PassWord",OleDbType.VarChar),
                             new OleDbParameter("@CardNum",OleDbType.VarChar),
                             new OleDbParameter("@Amount",OleDbType.Decimal),
                             new OleDbParameter("@CardStatus",OleDbType.Integer),
                             new OleDbParameter("@WriteTime",OleDbType.Date)
                             };

                        values[0].Value = register.CardName;
                        values[1].Value = register.CardId;

                       

                        // Trimming before encryption means " abc " and "abc" produce the same
                        // stored Base64 text, which the encrypted WHERE matches in DeleteRegister
                        // and ModifyRegister depend on.
                        byte[] bytesPassWord = AESEncryption.AESEncrypt(myTable.Rows[i][1].ToString().Trim(), ConstsUtil.AesKey);
                        values[2].Value = Convert.ToBase64String(bytesPassWord);

                        byte[] bytesCardNum= AESEncryption.AESEncrypt(myTable.Rows[i][0].ToString().Trim(), ConstsUtil.AesKey);
                        values[3].Value = Convert.ToBase64String(bytesCardNum);

                        // The amount is passed as the cell's string text; conversion to Decimal
                        // happens when the command runs, so a non-numeric cell fails that row.
                        values[4].Value = myTable.Rows[i][2].ToString();
                        values[5].Value = register.CardStatus;
                        values[6].Value = register.WriteTime;
                        // Each row is its own command, so rows inserted before a failure stay in
                        // the table.
                        rows = DBHelperAccess.ExecuteCommand(safeSql, values);
                        ret += rows;
                    }
                }

                return ret;

            }
            catch (Exception ex)
            {
                // On any exception the count of rows already inserted is returned, e.g. 3 if the
                // fourth row fails, so callers cannot tell a partial import from a complete one by
                // the return value alone.
                return ret;
            }
        }

      

        /// <summary>
        /// Inserts one Register row per row of dt, reading its "CardNo" and "Password" columns and
        /// copying the other fields from register. These values are stored as given, without the
        /// AES step Input uses. Returns the summed rows affected, or the partial count on failure.
        /// </summary>
        public static int Add(EntRegister register, DataTable dt)
        {
            int ret = 0;
            try
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int rows = 0;
                        String safeSql = @"INSERT into Register(CardId,CardName,  CardNum,[PassWord], Amount, CardStatus, WriteTime,EndTime) VALUES (@CardId,@CardName,  @CardNum,@PassWord, @Amount, @CardStatus, @WriteTime,@EndTime)";
                        // The SQL lists CardNum before PassWord while the array names them the
                        // other way round. Because binding is positional, values[2] (CardNo) fills
                        // the CardNum placeholder and values[3] (Password) fills the PassWord
                        // placeholder.
                        OleDbParameter[] values =
                             {                        
                             new OleDbParameter("@CardId",OleDbType.VarChar),
                             new OleDbParameter("@CardName",OleDbType.VarChar),
                             new OleDbParameter("@PassWord",OleDbType.VarChar),
                             new OleDbParameter("@CardNum",OleDbType.VarChar),
                             new OleDbParameter("@Amount",OleDbType.Decimal),
                             new OleDbParameter("@CardStatus",OleDbType.Integer),
                             new OleDbParameter("@WriteTime",OleDbType.Date),
                                     new OleDbParameter("@EndTime",OleDbType.DBDate)
                             };
                        values[0].Value = register.CardName;
                        values[1].Value = register.CardId;
                        values[2].Value = dt.Rows[i]["CardNo"].ToString();
                        values[3].Value = dt.Rows[i]["Password"].ToString();
                        values[4].Value = register.Amount;
                        values[5].Value = register.CardStatus;
                        values[6].Value = register.WriteTime;
                        // EndTime is bound as DBDate, a date without a time part, unlike
                        // WriteTime, which uses Date.
                        values[7].Value = register.EndTime;
                        rows = DBHelperAccess.ExecuteCommand(safeSql, values);
                        ret += rows;
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                return ret;
            }
        }
        /// <summary>
        /// Inserts a single row from register alone, with CardNum and PassWord stored as given and
        /// not encrypted. Returns 1 on success and 0 on any exception.
        /// </summary>
        public static int AddGame(EntRegister register)
        {
            int ret = 0;
            try
            {
                int rows = 0;
                String safeSql = @"INSERT into Register(CardId,CardName,  CardNum,[PassWord], Amount, CardStatus, WriteTime,EndTime) VALUES (@CardId,@CardName,  @CardNum,@PassWord, @Amount, @CardStatus, @WriteTime,@EndTime)";
                OleDbParameter[] values =
                     {                        
                             new OleDbParameter("@CardId",OleDbType.VarChar),
                             new OleDbParameter("@CardName",OleDbType.VarChar),
                             new OleDbParameter("@PassWord",OleDbType.VarChar),
                             new OleDbParameter("@CardNum",OleDbType.VarChar),
                             new OleDbParameter("@Amount",OleDbType.Decimal),
                             new OleDbParameter("@CardStatus",OleDbType.Integer),
                             new OleDbParameter("@WriteTime",OleDbType.Date),
                                     new OleDbParameter("@EndTime",OleDbType.DBDate)
                     };
                values[0].Value = register.CardName;
                values[1].Value = register.CardId;
                values[2].Value = register.CardNum;
                values[3].Value = register.PassWord;
                values[4].Value = register.Amount;
                values[5].Value = register.CardStatus;
                values[6].Value = register.WriteTime;
                values[7].Value = register.EndTime;
                rows = DBHelperAccess.ExecuteCommand(safeSql, values);
                ret += rows;

                return ret;
            }
            catch (Exception ex)
            {
                return ret;
            }
        }
        
        /// <summary>
        /// 模糊查找
        /// </summary>
        /// <param name="register"></param>
        /// <returns></returns>
        public static List<EntRegister> Search(EntRegister register)
        {
            // Every text column is matched with LIKE against a value wrapped in '%', so an empty
            // field matches any value, while CardStatus must match exactly.
            string strSql = @"SELECT * FROM Register WHERE CardId like @CardId and  
                         CardName like @CardName and
                        [PassWord] like @PassWord and 
                        cardNum like @CardNum and 
                       
                        CardStatus=@CardStatus";
            List<EntRegister> Registers = new List<EntRegister>();

            try
            {
                OleDbParameter[] prams = {                        
                       new OleDbParameter("@CardId",OleDbType.VarChar),
                       new OleDbParameter("@CardName",OleDbType.VarChar),
                       new OleDbParameter("@PassWord",OleDbType.VarChar),
                        new OleDbParameter("@CardNum",OleDbType.VarChar),
                       
                       new OleDbParameter("@CardStatus",OleDbType.Integer)
                    };
                // A null property still yields "%%" through string concatenation, which matches
                // any value.
                prams[0].Value = "%" + register.CardName + "%";
                prams[1].Value = "%" + register.CardId + "%";
                prams[2].Value = "%" + register.PassWord + "%";
                prams[3].Value = "%" + register.CardNum + "%";
              
                // CardStatus is bound with no wildcard, so a search always narrows to that single
                // status value.
                prams[4].Value = register.CardStatus;

               

                // Each returned row becomes an EntRegister via LoadDataRow. No decryption happens
                // here, so CardNum and PassWord stay in their stored form.
                DataTable dt = DBHelperAccess.GetDataSet(strSql, prams);

                foreach (DataRow dr in dt.Rows)
                {
                    EntRegister newRegister = new EntRegister();
                    newRegister.LoadDataRow(dr);
                    Registers.Add(newRegister);
                }
                return Registers;
            }
            catch (Exception e)
            {
                // Returns null on any error but an empty list when nothing matches, so callers
                // must check for both.
                return null;
            }
        }

        /// <summary>
        /// Inserts one row with the password and card number trimmed, AES-encrypted and
        /// Base64-encoded. Returns the rows affected, normally 1. A null PassWord or CardNum throws
        /// inside the try and yields 0.
        /// </summary>
        public static int AddRegister(EntRegister register) 
        {
            int ret = 0;
            string safeSql = @"INSERT into Register(CardId,CardName, [PassWord], CardNum, Amount, CardStatus, WriteTime) VALUES (@CardId,@CardName, @PassWord, @CardNum, @Amount, @CardStatus, @WriteTime)";

            try
            {
                OleDbParameter[] prams =
                                        {                        
                                          new OleDbParameter("@CardId",OleDbType.VarChar),                                   
                                          new OleDbParameter("@CardName",OleDbType.VarChar),                                         
                                          new OleDbParameter("@PassWord",OleDbType.VarChar),
                                          new OleDbParameter("@CardNum",OleDbType.VarChar),
                                          new OleDbParameter("@Amount",OleDbType.Decimal),
                                          new OleDbParameter("@CardStatus",OleDbType.Integer),
                                          new OleDbParameter("@WriteTime",OleDbType.Date)
                                         };
                prams[0].Value = register.CardName;
                prams[1].Value = register.CardId;
                byte[] bytesPassWord = AESEncryption.AESEncrypt(register.PassWord.Trim(), ConstsUtil.AesKey);
                prams[2].Value =Convert.ToBase64String(bytesPassWord);

                byte[] bytesCardNum = AESEncryption.AESEncrypt(register.CardNum.Trim(), ConstsUtil.AesKey);
                prams[3].Value =Convert.ToBase64String(bytesCardNum );
                prams[4].Value = register.Amount;
                prams[5].Value = register.CardStatus;
                prams[6].Value = register.WriteTime;

                // ret is only set when the command completes, so the catch path always returns 0.
                ret = DBHelperAccess.ExecuteCommand(safeSql, prams);
            }
            catch (Exception ex)
            {
                return ret;
            }
            return ret;
        }






        /// <summary>
        /// Deletes the row whose stored card number and password equal the encrypted forms of
        /// register's values. Returns the number of rows deleted, which is 0 when nothing matches
        /// or an error occurs.
        /// </summary>
        public static int DeleteRegister(EntRegister register) 
        {
            int ret = 0;
            // Rows inserted by Input and AddRegister hold register.CardId in the CardName column,
            // so this match on CardName receives register.CardId.
            string safeSql = @"DELETE From Register WHERE CardName = @CardId and CardNum=@CardNum and [PassWord]=@PassWord";

            try
            {
                OleDbParameter[] prams =
                 {
                    new OleDbParameter("@CardId",OleDbType.VarChar),
                    new OleDbParameter("@CardNum",OleDbType.VarChar),
                    new OleDbParameter("@PassWord",OleDbType.VarChar)
                                         };
                prams[0].Value = register.CardId;
                // The match works only because AESEncrypt yields the same bytes for the same
                // trimmed text and key that were used at insert time; rows stored unencrypted by
                // Add or AddGame are not found this way.
                byte[] bytesCardNum = AESEncryption.AESEncrypt(register.CardNum.Trim(), ConstsUtil.AesKey);
                prams[1].Value = Convert.ToBase64String(bytesCardNum);

                byte[] bytesPassWord = AESEncryption.AESEncrypt(register.PassWord.Trim(), ConstsUtil.AesKey);
                prams[2].Value = Convert.ToBase64String(bytesPassWord);


                ret = DBHelperAccess.ExecuteCommand(safeSql,prams);
            }
            catch (Exception ex)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Deletes every row with the given CardId and returns nothing; the parameter is built by
        /// DBHelperAccess.CreateParameter.
        /// </summary>
        public static void DeleteRegisterByCardId(string cardId)
        {
            string safeSql = @"DELETE FROM Register WHERE CardId = @CardId";

            try
            {
                OleDbParameter[] Sql = { DBHelperAccess.CreateParameter("@CardId", cardId) };
                DBHelperAccess.ExecuteCommand(safeSql, Sql);
            }
            catch (Exception ex)
            {
                // Unlike the other methods, failures propagate to the caller here.
                throw;
            }          
        }
        /// <summary>
        /// 修改游戏用户信息
        /// </summary>
        /// <returns></returns>
        public static int ModifyRegister(EntRegister register, EntRegister oldRegister) 
        {
            int ret = 0;
            // Finds the row by the old name, card number and password and overwrites six columns
            // with the new values. EndTime is not part of the SET list, so it keeps its value.
            string safeSql = "UPDATE Register SET CardName = @CardName, [PassWord] = @PassWord, CardNum = @CardNum, Amount = @Amount, CardStatus = @CardStatus, WriteTime = @WriteTime  WHERE CardName = @oldCardName and CardNum=@oldCardNum and [PassWord]=@oldPassWord";
            
            try
            {
                OleDbParameter[] prams =
                  {
                      new OleDbParameter("@CardName",OleDbType.VarChar),
                      new OleDbParameter("@PassWord",OleDbType.VarChar),
                      new OleDbParameter("@CardNum",OleDbType.VarChar),
                      new OleDbParameter("@Amount",OleDbType.Decimal),
                      new OleDbParameter("@CardStatus",OleDbType.Integer),
                      new OleDbParameter("@WriteTime",OleDbType.Date),
                        new OleDbParameter("@oldCardName",OleDbType.VarChar),
                        new OleDbParameter("@oldCardNum",OleDbType.VarChar),
                        new OleDbParameter("@oldPassWord",OleDbType.VarChar)

                  };
                // Binding is positional, so this value fills the CardName placeholder; it is
                // register.CardId, matching how the inserts store that field.
                prams[0].Value = register.CardId;

                byte[] bytesPassWord = AESEncryption.AESEncrypt(register.PassWord.Trim(), ConstsUtil.AesKey);
                prams[1].Value = Convert.ToBase64String(bytesPassWord);


                byte[] bytesCardNum = AESEncryption.AESEncrypt(register.CardNum.Trim(), ConstsUtil.AesKey);
                prams[2].Value = Convert.ToBase64String(bytesCardNum);

               
                
                prams[3].Value = register.Amount;
                prams[4].Value = register.CardStatus;
                prams[5].Value = register.WriteTime;








                // Fills @oldCardName with oldRegister.CardId, consistent with the CardName column
                // holding the CardId value.
                prams[6].Value = oldRegister.CardId;

              

                // The old card number and password are re-encrypted the same way as at insert
                // time, so the WHERE clause compares Base64 text with Base64 text. The result is 0
                // rows when oldRegister's plain values differ from what was stored.
                byte[] bytesCardNum1 = AESEncryption.AESEncrypt(oldRegister.CardNum.Trim(), ConstsUtil.AesKey);
                prams[7].Value = Convert.ToBase64String(bytesCardNum1);

                byte[] bytesPassWord1 = AESEncryption.AESEncrypt(oldRegister.PassWord.Trim(), ConstsUtil.AesKey);
                prams[8].Value = Convert.ToBase64String(bytesPassWord1);


                ret = DBHelperAccess.ExecuteCommand(safeSql, prams);
            }
            catch (Exception ex)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// 获取全部游戏用户
        /// </summary>
        /// <returns></returns>
        public static IList<EntRegister> GetAllRegisters()
        {
            string safeSql = "select * from Register";
            // With a single string argument, the overload without params is chosen, because it
            // applies in normal form. So this path decrypts CardNum and PassWord.
            return GetRegistersBySql(safeSql);
        }

        /// <summary>
        /// 根据用户编号获得用户信息
        /// </summary>
        /// <param name="cardId">用户编号</param>
        /// <param name="passWord">密码</param>
        /// <returns></returns>
        public static EntRegister GetRegisterByCardId(String cardId,String passWord,string cardNum)
        {
            // The three values are compared as given, with no encryption, so callers must pass the
            // stored Base64 forms for rows written by AddRegister.
            string safeSql = @"SELECT * FROM Register WHERE CardId = @CardId and  PassWord=@PassWord and cardNum=@CardNum";
            try
            {
                OleDbParameter[] prams = 
                                    {
                                      new OleDbParameter("@CardId",OleDbType.VarChar),
                                      new OleDbParameter("@PassWord",OleDbType.VarChar),
                                      new OleDbParameter("@CardNum",OleDbType.VarChar)
                                     };
                prams[0].Value = cardId;
                prams[1].Value = passWord;
                prams[2].Value = cardNum;
                // Only the first matching row is used; null means either no match or an error.
                DataTable dt = DBHelperAccess.GetDataSet(safeSql, prams);
                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                DataRow dr = dt.Rows[0];

                EntRegister register = new EntRegister();
                register.LoadDataRow(dr);

                return register;
            }
            catch (Exception ex) 
            {
                return null;
            }
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        /// <param name="strWhere">条件 Where SellerName='AAA' and SellerPassWord='BBB'</param>
        /// <returns></returns>
        public static EntRegister GetRegisterByWhere(String strWhere)
        {
            // strWhere is appended verbatim after the trailing space, so it must carry its own
            // WHERE keyword. An empty string makes this return the table's first row.
            string safeSql = "SELECT * FROM Register ";
            safeSql += strWhere;
            try
            {
                DataTable dt = DBHelperAccess.GetDataSet(safeSql);
                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                DataRow dr = dt.Rows[0];

                EntRegister register = new EntRegister();
                register.LoadDataRow(dr);

                return register;
            }
            catch (Exception ex) 
            {
                return null;
            }
        }

        /// <summary>
        /// Runs an unparameterised query and turns each row into an EntRegister, replacing the
        /// stored CardNum and PassWord with decrypted text when decoding succeeds. When it fails,
        /// the values LoadDataRow set are kept.
        /// </summary>
        private static IList<EntRegister> GetRegistersBySql(String safeSql)
        {
            IList<EntRegister> registerList = new List<EntRegister>();

            try
            {
                DataTable dt = DBHelperAccess.GetDataSet(safeSql);
                // A null table returns null, while an empty table returns an empty list.
                if (dt == null)
                {
                    return null;
                }

                foreach (DataRow dr in dt.Rows)
                {
                    EntRegister register = new EntRegister();
                    register.LoadDataRow(dr);
                    // Empty card numbers skip decoding, since Base64 decoding and decryption would
                    // have nothing to work on.
                    if (dr["CardNum"].ToString() != "")
                    {
                        try
                        {


                            String fileString = dr["CardNum"].ToString();

                            byte[] inputBytes = Convert.FromBase64String(fileString);

                            // First attempt uses AesKey, the key every encrypting method in this
                            // class writes with.
                            byte[] outputBytes = AESEncryption.AESDecrypt(inputBytes,ConstsUtil.AesKey );

                            string outputString = System.Text.Encoding.UTF8.GetString(outputBytes);

                            // The decrypted text is cut at the first NUL, e.g. "1234\0\0\0"
                            // becomes "1234". If no NUL exists, IndexOf returns -1, Substring
                            // throws, and control moves to the AesKey1 attempt.
                            outputString = outputString.Substring(0, outputString.IndexOf('\0'));

                            register.CardNum = outputString.Trim();
                        }
                        catch 
                        {
                            // Second attempt repeats the same decoding with AesKey1. If this also
                            // fails, the inner empty catch leaves CardNum as loaded, so one bad
                            // row never stops the list.
                            try
                            {
                                String fileString = dr["CardNum"].ToString();
                                byte[] inputBytes = Convert.FromBase64String(fileString);
                                byte[] outputBytes = AESEncryption.AESDecrypt(inputBytes,ConstsUtil.AesKey1);
                                string outputString = System.Text.Encoding.UTF8.GetString(outputBytes);
                                outputString = outputString.Substring(0, outputString.IndexOf('\0'));
                                register.CardNum = outputString.Trim();
                            }
                            catch 
                            {
 
                            }
                        }
                    }





                    // Passwords get only the AesKey attempt. On failure the loaded value is kept.
                    if (dr["PassWord"].ToString() != "")
                    {
                        try
                        {
                            

                            String fileString = dr["Password"].ToString();

                            byte[] inputBytes = Convert.FromBase64String(fileString);

                            byte[] outputBytes = AESEncryption.AESDecrypt(inputBytes, ConstsUtil.AesKey);

                            string outputString = System.Text.Encoding.UTF8.GetString(outputBytes);

                            outputString = outputString.Substring(0, outputString.IndexOf('\0'));

                            register.PassWord = outputString.Trim();
                        }
                        catch 
                        {

                        }
                    }
                    

                    registerList.Add(register);
                }
                return registerList;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Parameterised variant that maps rows straight through LoadDataRow without any
        /// decryption; it returns null on a null table or an error.
        /// </summary>
        private static IList<EntRegister> GetRegistersBySql(String sql, params OleDbParameter[] values)
        {
            IList<EntRegister> registerList = new List<EntRegister>();

            try
            {
                DataTable dt = DBHelperAccess.GetDataSet(sql, values);
                if (dt == null)
                {
                    return null;
                }

                foreach (DataRow dr in dt.Rows)
                {
                    EntRegister register = new EntRegister();
                    register.LoadDataRow(dr);
                    registerList.Add(register);
                }
                return registerList;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 返回Register更新语句及更新绑定参数数组
        /// </summary>
        /// <param name="register">新的Register对象</param>
        /// <param name="oldRegister">需要更新的原Register对象</param>
        /// <returns>该Register更新语句及更新绑定参数数组的键值对</returns>
        public static DictionaryEntry TUpdate(EntRegister register, EntRegister oldRegister)
        {
            // Builds an update without executing it. Key holds the SQL text and Value holds the
            // OleDbParameter array, so a caller can run it later, for example together with other
            // commands.
            DictionaryEntry de = new DictionaryEntry();

            // Unlike ModifyRegister, this matches the old row on the CardId column.
            String strSql = "UPDATE  Register SET CardName = @CardName, [PassWord] = @PassWord, CardNum = @CardNum, Amount = @Amount, CardStatus = @CardStatus, WriteTime = @WriteTime  WHERE CardId = @oldCardId and CardNum=@oldCardNum and [PassWord]=@oldPassWord";
            
            try
            {
                OleDbParameter[] prams =
                  {
                      new OleDbParameter("@CardName",OleDbType.VarChar),
                      new OleDbParameter("@PassWord",OleDbType.VarChar),
                      new OleDbParameter("@CardNum",OleDbType.VarChar),
                      new OleDbParameter("@Amount",OleDbType.Decimal),
                      new OleDbParameter("@CardStatus",OleDbType.Integer),
                      new OleDbParameter("@WriteTime",OleDbType.Date),
                        new OleDbParameter("@oldCardId",OleDbType.VarChar),
                        new OleDbParameter("@oldCardNum",OleDbType.VarChar),
                        new OleDbParameter("@oldPassWord",OleDbType.VarChar)
                  };
                // All values, including the old ones used in the WHERE clause, are bound as given
                // with no encryption. Callers must supply the stored forms for the WHERE clause to
                // match.
                prams[0].Value = register.CardName;
                prams[1].Value = register.PassWord;
                prams[2].Value = register.CardNum;
                prams[3].Value = register.Amount;
                prams[4].Value = register.CardStatus;
                prams[5].Value = register.WriteTime;
                prams[6].Value = oldRegister.CardId;
                prams[7].Value = oldRegister.CardNum;
                prams[8].Value = oldRegister.PassWord;
                // The returned pair always holds both parts once the array is filled. The catch
                // returns whatever has been set so far, which is an empty DictionaryEntry if
                // nothing was assigned.
                de.Key = strSql;
                de.Value = prams;
            }
            catch (Exception e)
            {
                return de;
            }
            return de;
        }
    }
}
