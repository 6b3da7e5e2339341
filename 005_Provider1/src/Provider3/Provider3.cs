/*
 * Loads a flat list of sales rows for the Sales Data report. Data holds one Sales list, and each
 * row carries year, month, online flag, customer, province, territory, category name and amount.
 * The constructor passes the embedded resource BrabeDor.Provider3.xml to the base class.
 * RefreshReportData clears the list before the base class refills it, and CreateDataObject and
 * AddDataObject build each row from positional values and append it to the root.
 */
using SOLRALOR.Q7.Base;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using BrabeDor.Provider3.DataClasses;
using Query = SOLRALOR.Q7.Base.ProviderGeneratedBase<System.Data.SqlClient.SqlConnection>;

namespace BrabeDor.Provider3
{
    [ProviderInfo("{3373E9F8-DC86-4AAA-ABB4-1E6EFA3F8C96}", "Sales Data")]
    public class Provider3 : ProviderGeneratedBase<System.Data.SqlClient.SqlConnection>
    {
        public Provider3(string[] connectionStrings, Dictionary<string,string> extraSettings, IFormatProvider formatProvider, string[] twoLetterISOLanguageNames)
            : base(connectionStrings, extraSettings, formatProvider, twoLetterISOLanguageNames, Assembly.GetExecutingAssembly().GetManifestResourceStream("BrabeDor.Provider3.xml"))
        {
        }

        public override Type GetReportDataType()
        {
            return typeof(Data);
        }

        public override bool RefreshReportData(object dataObject, LoadProgressDelegate progressCallback)
        {
            ((Data)dataObject).__Reset();
            return base.RefreshReportData(dataObject, progressCallback);
        }

        /// <summary>
        /// properties[2] must be a boxed bool, [3] a boxed int and [7] a boxed decimal, and a null
        /// in any of them throws NullReferenceException. Year and Month may be null.
        /// </summary>
        protected override object CreateDataObject(string className, object masterObject, object[] properties)
        {
            switch (className)
            {
                case "Sales":
                    return new Sales(this, masterObject, (int?)properties[0], (int?)properties[1], (bool)properties[2], (int)properties[3], (string)properties[4], (string)properties[5], (string)properties[6], (decimal)properties[7]);
                default:
                    throw new ArgumentException("className unknown: " + className);
            }
        }

        /// <summary>
        /// Every Sales row is appended directly to Data; this tree has no nesting.
        /// </summary>
        protected override void AddDataObject(string className, object masterObject, object dataObject)
        {
            switch (className)
            {
                case "Sales":
                    ((Data)masterObject).Sales.Add((Sales)dataObject);
                    break;
                default:
                    throw new ArgumentException("className unknown: " + className);
            }
        }

        public class Data
        {
            public List<Sales> Sales { get; set; }

            public Data()
            {
                Sales = new List<Sales>();
            }

            internal void __Reset()
            {
                Sales.Clear();
            }
        }
    }

namespace DataClasses
{
    /// <summary>
    /// It has no Equals override, so identical rows stay as separate entries in the list.
    /// </summary>
    public class Sales
    {
        private ProviderContext _context;
        private object _masterObject;
        public int Year { get; set; }
        public int Month { get; set; }
        public bool OnlineOrderFlag { get; set; }
        public int CustomerID { get; set; }
        public string Province { get; set; }
        public string Territory { get; set; }
        public string ProductCategoryName { get; set; }
        public decimal Amount { get; set; }

        public Sales(ProviderContext _context, object _masterObject, int? Year, int? Month, bool OnlineOrderFlag, int CustomerID, string Province, string Territory, string ProductCategoryName, decimal Amount)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            // A null year or month becomes 0; a row with Year null and Month 3 reads as year 0,
            // month 3.
            this.Year = Year ?? default(int);
            this.Month = Month ?? default(int);
            this.OnlineOrderFlag = OnlineOrderFlag;
            this.CustomerID = CustomerID;
            this.Province = Province;
            this.Territory = Territory;
            this.ProductCategoryName = ProductCategoryName;
            this.Amount = Amount;
        }
    }
}

}
