/*
 * Holds a record with userName, youAName, youAPassword and dataType columns. Each setter adds its
 * column to the inherited change list when isMeta is true and the value differs from the stored
 * one. userName is the column built with true as the last argument.
 */
using System;
using garsavan.Utility;
namespace garsavan.Entity
{
    [Serializable]
    public class EntYbYouA : BaseEntity
    {
	    private string userName;
	    private string youAName;
	    private string youAPassword;
	    private int dataType;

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
                    // any non-null string, "" included, adds the userName entry.
                    meta = new SqlMetaData("userName", value, System.Data.DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.userName = value; 
            }
	    }

	    public string YouAName
	    {
		    get 
            {
                return this.youAName; 
            }
		    set
            { 
                if (isMeta && youAName != value)
                {
                    meta = new SqlMetaData("youAName", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.youAName = value; 
            }
	    }

	    public string YouAPassword
	    {
		    get 
            {
                return this.youAPassword; 
            }
		    set
            { 
                if (isMeta && youAPassword != value)
                {
                    meta = new SqlMetaData("youAPassword", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.youAPassword = value; 
            }
	    }

	    public int DataType
	    {
		    get 
            {
                return this.dataType; 
            }
		    set
            { 
                // Sent as Int32. A new instance has dataType 0, so DataType = 0 records nothing.
                if (isMeta && dataType != value)
                {
                    meta = new SqlMetaData("dataType", value, System.Data.DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.dataType = value; 
            }
	    }


	    public EntYbYouA() 
		{}
    }
}
