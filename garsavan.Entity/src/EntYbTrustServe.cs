/*
 * Represents one service item by number, note and price as a serializable BaseEntity; setters
 * record a SqlMetaData change through AddToChangeProperty only when isMeta is true and the value
 * differs, then store it.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using garsavan.Utility;
namespace garsavan.Entity
{
	/// <summary>
	/// 类名：EntYbTrustServe
	/// </summary>
	[Serializable]
	public class EntYbTrustServe :BaseEntity
	{

		#region Model
		private int num;
		private string note;
		private double price;
        protected SqlMetaData meta;
		public int Num
		{
			set
			{
				if(isMeta && this.num!=value)
				{
					// Num is the only property passing true as the last argument; as an int it
					// starts at 0, so assigning 0 records nothing.
					meta = new SqlMetaData("num",value,DbType.Int32,true);
					AddToChangeProperty(meta);
				}
				this.num=value;
			}
			get{return num;}
		}
        public string Note
        {
            set
            {
                if (isMeta && this.note != value)
                {
                    meta = new SqlMetaData("note", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.note = value;
            }
            get { return note; }
        }
        public double Price
        {
            set
            {
                // Price is a double, so NaN assigned twice records two changes.
                if (isMeta && this.price != value)
                {
                    meta = new SqlMetaData("price", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.price = value;
            }
            get { return price; }
        }
		#endregion Model

		#region  构造函数
		public EntYbTrustServe()
		{
		}
		#endregion
	}
}
