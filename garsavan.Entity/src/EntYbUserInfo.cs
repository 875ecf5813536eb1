/*
 * Holds a record with userName, nickName and flag columns. Each setter adds its column to the
 * inherited change list when isMeta is true and the value differs from the stored one. userName is
 * the column built with true as the last argument.
 */
using System;
using garsavan.Utility;
namespace garsavan.Entity
{
    [Serializable]
    public class EntYbUserInfo : BaseEntity
    {
	    private string userName;
	    private string nickName;
	    private bool flag;

        protected SqlMetaData meta;


	    public string UserName
	    {
		    get 
            {
                return this.userName; 
            }
		    set
            { 
                if (isMeta && userName != value)
                {
                    // A new instance has userName null, so assigning null records nothing, while
                    // "" counts as a change.
                    meta = new SqlMetaData("userName", value, System.Data.DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.userName = value; 
            }
	    }

	    public string NickName
	    {
		    get 
            {
                return this.nickName; 
            }
		    set
            { 
                if (isMeta && nickName != value)
                {
                    meta = new SqlMetaData("nickName", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.nickName = value; 
            }
	    }

	    public bool Flag
	    {
		    get 
            {
                return this.flag; 
            }
		    set
            { 
                // Recorded as DbType.Boolean. Example: Flag = false on a new instance adds
                // nothing, since the field already holds false.
                if (isMeta && flag != value)
                {
                    meta = new SqlMetaData("flag", value, System.Data.DbType.Boolean, false);
                    AddToChangeProperty(meta);
                }
                this.flag = value; 
            }
	    }


	    public EntYbUserInfo() 
		{}
    }
}
