/*
 * Holds one record of sixteen columns as typed fields, and records each changed column in the
 * inherited change list. Every setter compares the new value with the stored one while isMeta is
 * true. On a difference it builds a SqlMetaData entry with the lower-case column name, the value
 * and its DbType, passes it to AddToChangeProperty, and then stores the value. Only id is built
 * with true as the last argument. Reading from a DataRow through LoadDataRow goes through these
 * same setters.
 */
using System;
using garsavan.Utility;
namespace garsavan.Entity
{
    [Serializable]
    public class EntYbMoneyCard : BaseEntity
    {
	    /// <summary>
	    /// Backing fields start at type defaults (0, 0.0, null, DateTime.MinValue), so assigning a
	    /// default to a new instance records nothing.
	    /// </summary>
	    private long id;
	    private string cardNo;
	    private string password;
	    private DateTime addTime;
	    private int status;
	    private DateTime userDateTime;
	    private double diamondDisConntCost;
	    private double buyPrice;
	    private string person;
	    private double cost;
	    private string cardTypeId;
	    private string userPath;
	    private int flag;
	    private string buyPerson;
	    private string area;
	    private int operatorId;

        /// <summary>
        /// Refers to the entry built by the latest recorded assignment. After a merge into an
        /// existing entry, this object is not the one the list holds.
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
                // Example: Id = 7 on a new instance adds id=7. A second Id = 7 fails the
                // comparison and adds nothing.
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

	    public string CardNo
	    {
		    get 
            {
                return this.cardNo; 
            }
		    set
            { 
                if (isMeta && cardNo != value)
                {
                    meta = new SqlMetaData("cardNo", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.cardNo = value; 
            }
	    }

	    public string Password
	    {
		    get 
            {
                return this.password; 
            }
		    set
            { 
                // Compared by string value, with null and "" treated as different. A changed value
                // is recorded as AnsiString under the column name password.
                if (isMeta && password != value)
                {
                    meta = new SqlMetaData("password", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.password = value; 
            }
	    }

	    public DateTime AddTime
	    {
		    get 
            {
                return this.addTime; 
            }
		    set
            { 
                // DateTime equality compares ticks and ignores Kind, so a value at the same
                // instant but with a different Kind is not recorded.
                if (isMeta && addTime != value)
                {
                    meta = new SqlMetaData("addTime", value, System.Data.DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.addTime = value; 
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

	    public DateTime UserDateTime
	    {
		    get 
            {
                return this.userDateTime; 
            }
		    set
            { 
                if (isMeta && userDateTime != value)
                {
                    meta = new SqlMetaData("userDateTime", value, System.Data.DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.userDateTime = value; 
            }
	    }

	    public double DiamondDisConntCost
	    {
		    get 
            {
                return this.diamondDisConntCost; 
            }
		    set
            { 
                // Doubles compare exactly. Example: Cost = 12.5 followed by Cost = 12.5 records
                // once, while 12.5 followed by 12.50001 overwrites the entry's value.
                if (isMeta && diamondDisConntCost != value)
                {
                    meta = new SqlMetaData("diamondDisConntCost", value, System.Data.DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.diamondDisConntCost = value; 
            }
	    }

	    public double BuyPrice
	    {
		    get 
            {
                return this.buyPrice; 
            }
		    set
            { 
                if (isMeta && buyPrice != value)
                {
                    meta = new SqlMetaData("buyPrice", value, System.Data.DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.buyPrice = value; 
            }
	    }

	    public string Person
	    {
		    get 
            {
                return this.person; 
            }
		    set
            { 
                if (isMeta && person != value)
                {
                    meta = new SqlMetaData("person", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.person = value; 
            }
	    }

	    public double Cost
	    {
		    get 
            {
                return this.cost; 
            }
		    set
            { 
                if (isMeta && cost != value)
                {
                    meta = new SqlMetaData("cost", value, System.Data.DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.cost = value; 
            }
	    }

	    public string CardTypeId
	    {
		    get 
            {
                return this.cardTypeId; 
            }
		    set
            { 
                // Held and sent as a string with AnsiString, not as a number, so LoadDataRow reads
                // it through the string branch.
                if (isMeta && cardTypeId != value)
                {
                    meta = new SqlMetaData("cardTypeId", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.cardTypeId = value; 
            }
	    }

	    public string UserPath
	    {
		    get 
            {
                return this.userPath; 
            }
		    set
            { 
                if (isMeta && userPath != value)
                {
                    meta = new SqlMetaData("userPath", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.userPath = value; 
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

	    public string BuyPerson
	    {
		    get 
            {
                return this.buyPerson; 
            }
		    set
            { 
                if (isMeta && buyPerson != value)
                {
                    meta = new SqlMetaData("buyPerson", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.buyPerson = value; 
            }
	    }

	    public string Area
	    {
		    get 
            {
                return this.area; 
            }
		    set
            { 
                if (isMeta && area != value)
                {
                    meta = new SqlMetaData("area", value, System.Data.DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.area = value; 
            }
	    }

	    public int OperatorId
	    {
		    get 
            {
                return this.operatorId; 
            }
		    set
            { 
                if (isMeta && operatorId != value)
                {
                    // Sent as Int32, while id is Int64; LoadDataRow fills this one through its int
                    // branch and id through its long branch.
                    meta = new SqlMetaData("operatorId", value, System.Data.DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.operatorId = value; 
            }
	    }


	    /// <summary>
	    /// Sets nothing, so the change list starts empty, and each property first appears in it on
	    /// its first non-default assignment.
	    /// </summary>
	    public EntYbMoneyCard() 
		{}
    }
}
