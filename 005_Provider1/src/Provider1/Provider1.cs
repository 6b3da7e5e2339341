/*
 * Builds the result tree for the Site Assessment report. A root Data object holds one group per
 * year. Each year group holds territory groups, territory summaries and year summaries, and each
 * territory group holds monthly sales details and province summaries; Data also holds a single
 * Parameters object. The constructor gives the base class the connection strings, settings and the
 * embedded resource BrabeDor.Provider1.xml. RefreshReportData empties the existing tree and then
 * lets the base class refill it. CreateDataObject turns a class name and an array of values into
 * one typed object, and AddDataObject files that object under its master, so a parent must exist
 * before its children are attached.
 */
using SOLRALOR.Q7.Base;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using BrabeDor.Provider1.DataClasses;
using Query = SOLRALOR.Q7.Base.ProviderGeneratedBase<System.Data.SqlClient.SqlConnection>;

namespace BrabeDor.Provider1
{
    [ProviderInfo("{3B291FA9-BC33-49AA-9226-E80C1E1E075C}", "Site Assessment")]
    public class Provider1 : ProviderGeneratedBase<System.Data.SqlClient.SqlConnection>
    {
        /// <summary>
        /// The resource is looked up in this assembly by its full manifest name, so renaming the
        /// resource or the default namespace makes GetManifestResourceStream return null before the
        /// base constructor sees it.
        /// </summary>
        public Provider1(string[] connectionStrings, Dictionary<string,string> extraSettings, IFormatProvider formatProvider, string[] twoLetterISOLanguageNames)
            : base(connectionStrings, extraSettings, formatProvider, twoLetterISOLanguageNames, Assembly.GetExecutingAssembly().GetManifestResourceStream("BrabeDor.Provider1.xml"))
        {
        }

        /// <summary>
        /// RefreshReportData casts its argument to the type returned here, so passing an object of
        /// any other type throws InvalidCastException.
        /// </summary>
        public override Type GetReportDataType()
        {
            return typeof(Data);
        }

        /// <summary>
        /// Clearing first means a second refresh on the same Data object starts from empty instead
        /// of appending to the rows of the previous run; the result is whatever the base load
        /// returns.
        /// </summary>
        public override bool RefreshReportData(object dataObject, LoadProgressDelegate progressCallback)
        {
            ((Data)dataObject).__Reset();
            return base.RefreshReportData(dataObject, progressCallback);
        }

        /// <summary>
        /// Maps a class name and an array of values to one object, reading the values by position
        /// in constructor order: for DataByTerritory, [0] is the year, [1] the territory name and
        /// [2] the territory ID. A cast to int?, decimal? or DateTime? accepts null or a boxed
        /// value of exactly that type, while a boxed value of another type, such as a long for an
        /// int?, throws InvalidCastException. An unknown name throws ArgumentException.
        /// </summary>
        protected override object CreateDataObject(string className, object masterObject, object[] properties)
        {
            switch (className)
            {
                case "DataByYear":
                    return new DataByYear(this, masterObject, (int?)properties[0]);
                case "DataByTerritory":
                    return new DataByTerritory(this, masterObject, (int?)properties[0], (string)properties[1], (int?)properties[2]);
                case "TerritorySalesDetail":
                    // Sales is unboxed as a non-nullable decimal, so a null in properties[2]
                    // throws NullReferenceException, unlike the nullable values around it.
                    return new TerritorySalesDetail(this, masterObject, (int?)properties[0], (int?)properties[1], (decimal)properties[2], (int?)properties[3]);
                case "ProvinceSummary":
                    return new ProvinceSummary(this, masterObject, (decimal?)properties[0], (decimal?)properties[1], (decimal?)properties[2], (decimal?)properties[3], (decimal?)properties[4], (int?)properties[5], (string)properties[6]);
                case "TerritorySummary":
                    return new TerritorySummary(this, masterObject, (decimal?)properties[0], (decimal?)properties[1], (decimal?)properties[2], (int?)properties[3], (int?)properties[4], (int?)properties[5], (string)properties[6]);
                case "YearSummary":
                    return new YearSummary(this, masterObject, (decimal?)properties[0], (decimal?)properties[1], (decimal?)properties[2], (int?)properties[3], (int?)properties[4], (int?)properties[5]);
                case "Parameters":
                    return new Parameters(this, masterObject, (int?)properties[0], (DateTime?)properties[1], (int?)properties[2], (int?)properties[3], (DateTime?)properties[4], (int?)properties[5], (int?)properties[6], (int?)properties[7]);
                default:
                    throw new ArgumentException("className unknown: " + className);
            }
        }

        /// <summary>
        /// The casts fix the hierarchy. DataByYear and Parameters go under Data; DataByTerritory,
        /// TerritorySummary and YearSummary go under DataByYear; TerritorySalesDetail and
        /// ProvinceSummary go under DataByTerritory. A master of any other type throws
        /// InvalidCastException.
        /// </summary>
        protected override void AddDataObject(string className, object masterObject, object dataObject)
        {
            switch (className)
            {
                case "DataByYear":
                    ((Data)masterObject).DataByYear.Add((DataByYear)dataObject);
                    break;
                case "DataByTerritory":
                    ((DataByYear)masterObject).DataByTerritory.Add((DataByTerritory)dataObject);
                    break;
                case "TerritorySalesDetail":
                    ((DataByTerritory)masterObject).TerritorySalesDetail.Add((TerritorySalesDetail)dataObject);
                    break;
                case "ProvinceSummary":
                    ((DataByTerritory)masterObject).ProvinceSummary.Add((ProvinceSummary)dataObject);
                    break;
                case "TerritorySummary":
                    ((DataByYear)masterObject).TerritorySummary.Add((TerritorySummary)dataObject);
                    break;
                case "YearSummary":
                    ((DataByYear)masterObject).YearSummary.Add((YearSummary)dataObject);
                    break;
                // Parameters fills a single slot, not a list, so each later Parameters object
                // replaces the one before it.
                case "Parameters":
                    ((Data)masterObject).Parameters = (Parameters)dataObject;
                    break;
                default:
                    throw new ArgumentException("className unknown: " + className);
            }
        }

        /// <summary>
        /// Root of the tree, reused across refreshes. __Reset empties it in place instead of a new
        /// instance being created, so existing references to the DataByYear list stay valid.
        /// </summary>
        public class Data
        {
            public List<DataByYear> DataByYear { get; set; }

            [SingletonDataObjectReference]
            public Parameters Parameters { get; set; }

            public Data()
            {
                DataByYear = new List<DataByYear>();
            }

            internal void __Reset()
            {
                DataByYear.Clear();
                // Setting Parameters to null means a load that produces no Parameters object
                // leaves the slot empty instead of keeping the values from the previous run.
                Parameters = null;
            }
        }
    }

namespace DataClasses
{
    /// <summary>
    /// Groups the rows for one year. Its identity is the year alone, so two groups with the same
    /// Year_ are equal and hash alike, whatever their child lists hold.
    /// </summary>
    public class DataByYear
    {
        private ProviderContext _context;
        private object _masterObject;
        public int Year_ { get; set; }

        public List<DataByTerritory> DataByTerritory { get; set; }
        public List<TerritorySummary> TerritorySummary { get; set; }
        public List<YearSummary> YearSummary { get; set; }

        public DataByYear(ProviderContext _context, object _masterObject, int? Year_)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            // A null year is stored as 0, so every null-year group compares equal to the others
            // and to a real year 0.
            this.Year_ = Year_ ?? default(int);
            this.DataByTerritory = new List<DataByTerritory>();
            this.TerritorySummary = new List<TerritorySummary>();
            this.YearSummary = new List<YearSummary>();
        }

        public override bool Equals(object obj)
        {
            var other = obj as DataByYear;
            if (other != null)
            {
                return this.Year_.Equals(other.Year_);
            }
            // For null or an object of another type, this falls back to reference equality, which
            // then returns false.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return Year_.GetHashCode();
        }
    }

    /// <summary>
    /// Groups one territory within a year. Equality needs the same year, the same TerritoryID and
    /// an equal master, and a DataByYear master compares by year, so territory 5 under two separate
    /// DataByYear objects for 2013 still counts as equal. TerritoryName plays no part.
    /// </summary>
    public class DataByTerritory
    {
        private ProviderContext _context;
        private object _masterObject;
        public int Year_ { get; set; }
        public string TerritoryName { get; set; }
        public int TerritoryID { get; set; }

        public List<TerritorySalesDetail> TerritorySalesDetail { get; set; }
        public List<ProvinceSummary> ProvinceSummary { get; set; }

        public DataByTerritory(ProviderContext _context, object _masterObject, int? Year_, string TerritoryName, int? TerritoryID)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            this.Year_ = Year_ ?? default(int);
            this.TerritoryName = TerritoryName;
            // A null TerritoryID becomes 0, so every row without an ID shares one identity for a
            // given year and master.
            this.TerritoryID = TerritoryID ?? default(int);
            this.TerritorySalesDetail = new List<TerritorySalesDetail>();
            this.ProvinceSummary = new List<ProvinceSummary>();
        }

        public override bool Equals(object obj)
        {
            var other = obj as DataByTerritory;
            if (other != null)
            {
                return this.Year_.Equals(other.Year_) && this.TerritoryID.Equals(other.TerritoryID) && this._masterObject.Equals(other._masterObject);
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // XORs the same three values that Equals compares. Int32.GetHashCode returns the value
            // itself, so year 2013 and ID 5 give 2013 ^ 5 = 2008, and XOR with a master DataByYear
            // of 2013 leaves 5. The year cancels out whenever the master holds the same year.
            return Year_.GetHashCode() ^ TerritoryID.GetHashCode() ^ _masterObject.GetHashCode();
        }
    }

    /// <summary>
    /// One sales row per month. It has no Equals override, so each instance is distinct by
    /// reference. Month turns null into 0, while Year_ and ProductCategory keep null.
    /// </summary>
    public class TerritorySalesDetail
    {
        private ProviderContext _context;
        private object _masterObject;
        public int Month { get; set; }
        public int? Year_ { get; set; }
        public decimal Sales { get; set; }
        public int? ProductCategory { get; set; }

        public TerritorySalesDetail(ProviderContext _context, object _masterObject, int? Month, int? Year_, decimal Sales, int? ProductCategory)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            this.Month = Month ?? default(int);
            this.Year_ = Year_;
            this.Sales = Sales;
            this.ProductCategory = ProductCategory;
        }

    }

    /// <summary>
    /// Holds the values as given. Nothing here computes or checks the sums, and no check ties
    /// SumTotalSales to the four category sums.
    /// </summary>
    public class ProvinceSummary
    {
        private ProviderContext _context;
        private object _masterObject;
        public decimal? SumTotalSales { get; set; }
        public decimal? SumSalesBikes { get; set; }
        public decimal? SumSalesComponents { get; set; }
        public decimal? SumSalesClothing { get; set; }
        public decimal? SumSalesAccessories { get; set; }
        public int? SumTotalClients { get; set; }
        public string Province { get; set; }

        public ProvinceSummary(ProviderContext _context, object _masterObject, decimal? SumTotalSales, decimal? SumSalesBikes, decimal? SumSalesComponents, decimal? SumSalesClothing, decimal? SumSalesAccessories, int? SumTotalClients, string Province)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            this.SumTotalSales = SumTotalSales;
            this.SumSalesBikes = SumSalesBikes;
            this.SumSalesComponents = SumSalesComponents;
            this.SumSalesClothing = SumSalesClothing;
            this.SumSalesAccessories = SumSalesAccessories;
            this.SumTotalClients = SumTotalClients;
            this.Province = Province;
        }

    }

    /// <summary>
    /// Store and online split of sales and clients for one territory, stored as given with nulls
    /// kept; it has no Equals override, so equality is by reference.
    /// </summary>
    public class TerritorySummary
    {
        private ProviderContext _context;
        private object _masterObject;
        public decimal? SumTotalSales { get; set; }
        public decimal? SumSalesStore { get; set; }
        public decimal? SumSalesOnline { get; set; }
        public int? SumTotalClients { get; set; }
        public int? SumClientsStore { get; set; }
        public int? SumClientsOnline { get; set; }
        public string Territory { get; set; }

        public TerritorySummary(ProviderContext _context, object _masterObject, decimal? SumTotalSales, decimal? SumSalesStore, decimal? SumSalesOnline, int? SumTotalClients, int? SumClientsStore, int? SumClientsOnline, string Territory)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            this.SumTotalSales = SumTotalSales;
            this.SumSalesStore = SumSalesStore;
            this.SumSalesOnline = SumSalesOnline;
            this.SumTotalClients = SumTotalClients;
            this.SumClientsStore = SumClientsStore;
            this.SumClientsOnline = SumClientsOnline;
            this.Territory = Territory;
        }
    }
    /// <summary>
    /// Same figures as TerritorySummary but without a territory name, collected in a list on each
    /// DataByYear.
    /// </summary>
    public class YearSummary
    {
        private ProviderContext _context;
        private object _masterObject;
        public decimal? SumTotalSales { get; set; }
        public decimal? SumSalesStore { get; set; }
        public decimal? SumSalesOnline { get; set; }
        public int? SumTotalClients { get; set; }
        public int? SumClientsStore { get; set; }
        public int? SumClientsOnline { get; set; }

        public YearSummary(ProviderContext _context, object _masterObject, decimal? SumTotalSales, decimal? SumSalesStore, decimal? SumSalesOnline, int? SumTotalClients, int? SumClientsStore, int? SumClientsOnline)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            this.SumTotalSales = SumTotalSales;
            this.SumSalesStore = SumSalesStore;
            this.SumSalesOnline = SumSalesOnline;
            this.SumTotalClients = SumTotalClients;
            this.SumClientsStore = SumClientsStore;
            this.SumClientsOnline = SumClientsOnline;
        }
    }
    /// <summary>
    /// Holds the filter values of a load. Every field is nullable, so an unset filter stays null
    /// instead of becoming 0 or DateTime.MinValue.
    /// </summary>
    public class Parameters
    {
        private ProviderContext _context;
        private object _masterObject;
        public int? CustomerType { get; set; }
        public DateTime? EndDate { get; set; }
        public int? Month { get; set; }
        public int? ProductCategory { get; set; }
        public DateTime? StartDate { get; set; }
        public int? StateProvince { get; set; }
        public int? Territory { get; set; }
        public int? Year { get; set; }

        public Parameters(ProviderContext _context, object _masterObject, int? CustomerType, DateTime? EndDate, int? Month, int? ProductCategory, DateTime? StartDate, int? StateProvince, int? Territory, int? Year)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            this.CustomerType = CustomerType;
            this.EndDate = EndDate;
            this.Month = Month;
            this.ProductCategory = ProductCategory;
            this.StartDate = StartDate;
            this.StateProvince = StateProvince;
            this.Territory = Territory;
            this.Year = Year;
        }
    }
}

}
