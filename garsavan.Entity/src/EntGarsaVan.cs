/*
 * Holds one record's columns as typed fields and records each changed column in the inherited
 * change list. Every setter follows the same steps: when isMeta is true and the new value differs
 * from the stored one, it builds a SqlMetaData entry with the column name, the value and its
 * DbType, passes it to AddToChangeProperty, and then stores the value. Column names begin in lower
 * case and property names in upper case. LoadDataRow looks columns up by property name, while the
 * change list carries the column name.
 */
using System;
using garsavan.Utility;
namespace garsavan.Entity
{
    [Serializable]
    public class EntGarsaVan : BaseEntity
    {
	    /// <summary>
	    /// Backing fields that each setter compares with the incoming value. They start at type
	    /// defaults: 0, null, or DateTime.MinValue.
	    /// </summary>
	    private long id;
	    private string mobile;
	    private double money;
	    private DateTime czDate;
	    private DateTime realDate;
	    private int channel;
	    private int flag;
	    private double outMoney;
	    private int czType;
        private string userName;
	    private int status;
	    private double buyMoney;
	    private int telType;

        /// <summary>
        /// Refers to the entry built by the latest recorded assignment. When AddToChangeProperty
        /// merges it into an existing entry, this object is not the one kept in the list.
        /// </summary>
        protected SqlMetaData meta;


	    public long Id
	    {
		    get 
            {
                return this.id; 
            }
		    set
            { 
                // The comparison runs before the field is written, so assigning the current value
                // adds nothing. On a new instance id is 0, so Id = 0 is not recorded, while Id =
                // 42 adds an id entry.
                if (isMeta && id != value)
                {
                    // Of all the columns in this class, only id is built with true as the last
                    // argument.
                    meta = new SqlMetaData("id", value, System.Data.DbType.Int64, true);
                    AddToChangeProperty(meta);
                }
                this.id = value; 
            }
	    }

	    public string Mobile
	    {
		    get 
            {
                return this.mobile; 
            }
		    set
            { 
                // Strings compare by value, and null differs from an empty string, so changing
                // Mobile from null to "" adds an entry.
                if (isMeta && mobile != value)
                {
                    // String columns are sent as AnsiString, the non-Unicode DbType.
                    meta = new SqlMetaData("mobile", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.mobile = value; 
            }
	    }

	    public double Money
	    {
		    get 
            {
                return this.money; 
            }
		    set
            { 
                // Example: Money = 5 on a new instance adds money=5. A later Money = 7 finds that
                // entry and sets its value to 7, so the list still holds one entry for this
                // column.
                if (isMeta && money != value)
                {
                    meta = new SqlMetaData("money", value, System.Data.DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.money = value; 
            }
	    }

	    public DateTime CzDate
	    {
		    get 
            {
                return this.czDate; 
            }
		    set
            { 
                // DateTime equality compares ticks only, so a value at the same instant with a
                // different Kind is not recorded.
                if (isMeta && czDate != value)
                {
                    meta = new SqlMetaData("czDate", value, System.Data.DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.czDate = value; 
            }
	    }

	    public DateTime RealDate
	    {
		    get 
            {
                return this.realDate; 
            }
		    set
            { 
                if (isMeta && realDate != value)
                {
                    meta = new SqlMetaData("realDate", value, System.Data.DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.realDate = value; 
            }
	    }

	    public int Channel
	    {
		    get 
            {
                return this.channel; 
            }
		    set
            { 
                if (isMeta && channel != value)
                {
                    meta = new SqlMetaData("channel", value, System.Data.DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.channel = value; 
            }
	    }

	    public int Flag
	    {
		    get 
            {
                return this.flag; 
            }
		    set
            { 
                if (isMeta && flag != value)
                {
                    meta = new SqlMetaData("flag", value, System.Data.DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.flag = value; 
            }
	    }

	    public double OutMoney
	    {
		    get 
            {
                return this.outMoney; 
            }
		    set
            { 
                if (isMeta && outMoney != value)
                {
                    meta = new SqlMetaData("outMoney", value, System.Data.DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.outMoney = value; 
            }
	    }

	    public int CzType
	    {
		    get 
            {
                return this.czType; 
            }
		    set
            { 
                if (isMeta && czType != value)
                {
                    meta = new SqlMetaData("czType", value, System.Data.DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.czType = value; 
            }
	    }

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
                    meta = new SqlMetaData("userName", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.userName = value; 
            }
	    }

	    public int Status
	    {
		    get 
            {
                return this.status; 
            }
		    set
            { 
                if (isMeta && status != value)
                {
                    meta = new SqlMetaData("status", value, System.Data.DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.status = value; 
            }
	    }

	    public double BuyMoney
	    {
		    get 
            {
                return this.buyMoney; 
            }
		    set
            { 
                if (isMeta && buyMoney != value)
                {
                    meta = new SqlMetaData("buyMoney", value, System.Data.DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.buyMoney = value; 
            }
	    }

	    public int TelType
	    {
		    get 
            {
                return this.telType; 
            }
		    set
            { 
                if (isMeta && telType != value)
                {
                    meta = new SqlMetaData("telType", value, System.Data.DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.telType = value; 
            }
	    }


	    private string cradType;
	    /// <summary>
	    /// A column of the older two-tier layer's GarsaVan records.
	    /// </summary>
	    public string CradType
	    {
		    get { return this.cradType; }
		    set
            { 
                if (isMeta && cradType != value)
                {
                    // Follows the same check-then-record steps as the properties above, under the
                    // column name cradType. The next three properties do the same for their own
                    // columns.
                    meta = new SqlMetaData("cradType", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.cradType = value; 
            }
	    }

	    private string cradNum;
	    /// <summary>
	    /// A column of the older two-tier layer's GarsaVan records.
	    /// </summary>
	    public string CradNum
	    {
		    get { return this.cradNum; }
		    set
            { 
                if (isMeta && cradNum != value)
                {
                    meta = new SqlMetaData("cradNum", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.cradNum = value; 
            }
	    }

	    private string cradPassword;
	    /// <summary>
	    /// A column of the older two-tier layer's GarsaVan records.
	    /// </summary>
	    public string CradPassword
	    {
		    get { return this.cradPassword; }
		    set
            { 
                if (isMeta && cradPassword != value)
                {
                    meta = new SqlMetaData("cradPassword", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.cradPassword = value; 
            }
	    }

	    private string comNum;
	    /// <summary>
	    /// A column of the older two-tier layer's GarsaVan records.
	    /// </summary>
	    public string ComNum
	    {
		    get { return this.comNum; }
		    set
            { 
                if (isMeta && comNum != value)
                {
                    meta = new SqlMetaData("comNum", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.comNum = value; 
            }
	    }

	    /// <summary>
	    /// Sets nothing, so a new instance has default values and an empty change list. The first
	    /// assignment of a non-default value to each property is what adds that property's entry.
	    /// </summary>
	    public EntGarsaVan() 
		{}
    }
}
