/*
 * Builds the result tree for the Product List report. Data holds category groups, each category
 * holds subcategory groups, each subcategory holds product detail rows, and each product holds
 * lists of photos and reviews. The constructor gives the base class the connection settings and
 * the embedded resource BrabeDor.Provider2.xml. RefreshReportData clears the tree and lets the
 * base class load it again. CreateDataObject builds one typed object from a class name and an
 * array of values read by position, and AddDataObject files it under its master, so a parent must
 * exist before its children are attached.
 */
using SOLRALOR.Q7.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using BrabeDor.Provider2.DataClasses;
using Query = SOLRALOR.Q7.Base.ProviderGeneratedBase<System.Data.SqlClient.SqlConnection>;

namespace BrabeDor.Provider2
{
    [ProviderInfo("{AB291FA9-BC33-49AA-9226-E80C1E1E075C}", "Product List")]
    public class Provider2 : ProviderGeneratedBase<System.Data.SqlClient.SqlConnection>
    {
        public Provider2(string[] connectionStrings, Dictionary<string,string> extraSettings, IFormatProvider formatProvider, string[] twoLetterISOLanguageNames)
            : base(connectionStrings, extraSettings, formatProvider, twoLetterISOLanguageNames, Assembly.GetExecutingAssembly().GetManifestResourceStream("BrabeDor.Provider2.xml"))
        {
        }

        public override Type GetReportDataType()
        {
            return typeof(Data);
        }

        /// <summary>
        /// Clearing the category list drops every subcategory, product, photo and review beneath it
        /// from the tree, because Data reaches them only through that list.
        /// </summary>
        public override bool RefreshReportData(object dataObject, LoadProgressDelegate progressCallback)
        {
            ((Data)dataObject).__Reset();
            return base.RefreshReportData(dataObject, progressCallback);
        }

        /// <summary>
        /// ProductDetails takes 15 values in constructor order, from [0] Color to [14] Size. The
        /// non-nullable casts to decimal, int and DateTime throw NullReferenceException on a null,
        /// so ListPrice, StandardCost, DaysToManufacture and SellStartDate must be present. Weight
        /// is the only nullable number in that row. An unknown class name throws ArgumentException.
        /// </summary>
        protected override object CreateDataObject(string className, object masterObject, object[] properties)
        {
            switch (className)
            {
                case "DataByCategory":
                    return new DataByCategory(this, masterObject, (string)properties[0]);
                case "DataBySubCategory":
                    return new DataBySubCategory(this, masterObject, (string)properties[0]);
                case "ProductDetails":
                    return new ProductDetails(this, masterObject, (string)properties[0], (decimal)properties[1], (decimal)properties[2], (string)properties[3], (decimal?)properties[4], (string)properties[5], (int)properties[6], (string)properties[7], (string)properties[8], (string)properties[9], (DateTime)properties[10], (string)properties[11], (string)properties[12], (string)properties[13], (string)properties[14]);
                case "ProductPhotos":
                    // The photo bytes are passed through as an array and stored by reference;
                    // nothing here decodes them.
                    return new ProductPhotos(this, masterObject, (byte[])properties[0], (string)properties[1]);
                case "ProductReviews":
                    return new ProductReviews(this, masterObject, (string)properties[0], (int?)properties[1], (DateTime?)properties[2], (string)properties[3]);
                default:
                    throw new ArgumentException("className unknown: " + className);
            }
        }

        /// <summary>
        /// The casts enforce the hierarchy: a category goes under Data, a subcategory under a
        /// category, a product under a subcategory, and photos and reviews under a product. A
        /// master of the wrong type throws InvalidCastException.
        /// </summary>
        protected override void AddDataObject(string className, object masterObject, object dataObject)
        {
            switch (className)
            {
                case "DataByCategory":
                    ((Data)masterObject).DataByCategory.Add((DataByCategory)dataObject);
                    break;
                case "DataBySubCategory":
                    ((DataByCategory)masterObject).DataBySubCategory.Add((DataBySubCategory)dataObject);
                    break;
                case "ProductDetails":
                    ((DataBySubCategory)masterObject).ProductDetails.Add((ProductDetails)dataObject);
                    break;
                case "ProductPhotos":
                    ((ProductDetails)masterObject).ProductPhotos.Add((ProductPhotos)dataObject);
                    break;
                case "ProductReviews":
                    ((ProductDetails)masterObject).ProductReviews.Add((ProductReviews)dataObject);
                    break;
                default:
                    throw new ArgumentException("className unknown: " + className);
            }
        }

        /// <summary>
        /// Root object reused between refreshes. __Reset clears the list in place and keeps the
        /// same list instance.
        /// </summary>
        public class Data
        {
            public List<DataByCategory> DataByCategory { get; set; }

            public Data()
            {
                DataByCategory = new List<DataByCategory>();
            }

            internal void __Reset()
            {
                DataByCategory.Clear();
            }
        }
    }

namespace DataClasses
{
    /// <summary>
    /// A category group is identified by its name alone. String == compares ordinally and
    /// case-sensitively, so "Bikes" and "bikes" are different groups.
    /// </summary>
    public class DataByCategory
    {
        private ProviderContext _context;
        private object _masterObject;
        public string ProductCategory { get; set; }

        public List<DataBySubCategory> DataBySubCategory { get; set; }

        public DataByCategory(ProviderContext _context, object _masterObject, string ProductCategory)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            this.ProductCategory = ProductCategory;
            this.DataBySubCategory = new List<DataBySubCategory>();
        }

        public override bool Equals(object obj)
        {
            var other = obj as DataByCategory;
            if (other != null)
            {
                return this.ProductCategory == other.ProductCategory;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return ProductCategory.GetHashCode();
        }
    }

    /// <summary>
    /// A subcategory's identity is its name plus its master category. The same subcategory name
    /// under two different categories gives two distinct groups, while two category objects with
    /// the same name count as the same master.
    /// </summary>
    public class DataBySubCategory
    {
        private ProviderContext _context;
        private object _masterObject;
        public string ProductSubcategory { get; set; }

        public List<ProductDetails> ProductDetails { get; set; }

        public DataBySubCategory(ProviderContext _context, object _masterObject, string ProductSubcategory)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            this.ProductSubcategory = ProductSubcategory;
            this.ProductDetails = new List<ProductDetails>();
        }

        public override bool Equals(object obj)
        {
            var other = obj as DataBySubCategory;
            if (other != null)
            {
                return this.ProductSubcategory == other.ProductSubcategory && this._masterObject.Equals(other._masterObject);
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return ProductSubcategory.GetHashCode() ^ _masterObject.GetHashCode();
        }
    }

    /// <summary>
    /// Identity is ProductNumber plus the master subcategory, and Equals ignores every other field,
    /// including culture and Description. Two rows with the same product number in different
    /// cultures under one subcategory therefore compare equal.
    /// </summary>
    public class ProductDetails
    {
        private ProviderContext _context;
        private object _masterObject;
        public string Color { get; set; }
        public decimal ListPrice { get; set; }
        public decimal StandardCost { get; set; }
        public string SizeUnit { get; set; }
        public decimal? Weight { get; set; }
        public string WeightUnit { get; set; }
        public int DaysToManufacture { get; set; }
        public string ProductPhotoName { get; set; }
        public string Name { get; set; }
        public string ProductNumber { get; set; }
        public DateTime SellStartDate { get; set; }
        public string ProductModel { get; set; }
        public string Description { get; set; }
        public string culture { get; set; }
        public string Size { get; set; }

        public List<ProductPhotos> ProductPhotos { get; set; }
        public List<ProductReviews> ProductReviews { get; set; }

        public ProductDetails(ProviderContext _context, object _masterObject, string Color, decimal ListPrice, decimal StandardCost, string SizeUnit, decimal? Weight, string WeightUnit, int DaysToManufacture, string ProductPhotoName, string Name, string ProductNumber, DateTime SellStartDate, string ProductModel, string Description, string culture, string Size)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            this.Color = Color;
            this.ListPrice = ListPrice;
            this.StandardCost = StandardCost;
            this.SizeUnit = SizeUnit;
            this.Weight = Weight;
            this.WeightUnit = WeightUnit;
            this.DaysToManufacture = DaysToManufacture;
            this.ProductPhotoName = ProductPhotoName;
            this.Name = Name;
            this.ProductNumber = ProductNumber;
            this.SellStartDate = SellStartDate;
            this.ProductModel = ProductModel;
            this.Description = Description;
            this.culture = culture;
            this.Size = Size;
            // The child lists start empty, so AddDataObject can append photos and reviews without
            // a null check.
            this.ProductPhotos = new List<ProductPhotos>();
            this.ProductReviews = new List<ProductReviews>();
        }

        public override bool Equals(object obj)
        {
            var other = obj as ProductDetails;
            if (other != null)
            {
                return this.ProductNumber == other.ProductNumber && this._masterObject.Equals(other._masterObject);
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return ProductNumber.GetHashCode() ^ _masterObject.GetHashCode();
        }
    }

    /// <summary>
    /// It has no Equals override, so two photos with the same name stay separate entries.
    /// </summary>
    public class ProductPhotos
    {
        private ProviderContext _context;
        private object _masterObject;
        public byte[] ProductPhoto { get; set; }
        public string ProductPhotoName { get; set; }

        public ProductPhotos(ProviderContext _context, object _masterObject, byte[] ProductPhoto, string ProductPhotoName)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            this.ProductPhoto = ProductPhoto;
            this.ProductPhotoName = ProductPhotoName;
        }

    }

    /// <summary>
    /// Rating and ReviewDate stay null when absent instead of becoming 0 or DateTime.MinValue.
    /// </summary>
    public class ProductReviews
    {
        private ProviderContext _context;
        private object _masterObject;
        public string Review { get; set; }
        public int? Rating { get; set; }
        public DateTime? ReviewDate { get; set; }
        public string ReviewerName { get; set; }

        public ProductReviews(ProviderContext _context, object _masterObject, string Review, int? Rating, DateTime? ReviewDate, string ReviewerName)
        {
            this._context = _context;
            this._masterObject = _masterObject;
            this.Review = Review;
            this.Rating = Rating;
            this.ReviewDate = ReviewDate;
            this.ReviewerName = ReviewerName;
        }

    }
}

}
