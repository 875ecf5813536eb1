/*
 * Fetches every row of YbUserType through a remote proxy built from ConstsUtil.LoginUrl and
 * returns the DataSet unchanged.
 */
using System;
using System.Data;
using garsavan.Utility;
using garsavan.Entity;
using System.Data.SqlClient;
using garsavan.RemoteObject;

namespace garsavan.WinBLL
{
    public  class UserTypeManager
    {
        private YbUserTypeObject userTypeObject = (YbUserTypeObject)Activator.GetObject(typeof(YbUserTypeObject), ConstsUtil.LoginUrl + "ybUserTypeMessage");
        public DataSet getAllUserType()
        {

            string sql = "select * from YbUserType";
            return userTypeObject.GetDataSet(sql);
        }
    }
}
