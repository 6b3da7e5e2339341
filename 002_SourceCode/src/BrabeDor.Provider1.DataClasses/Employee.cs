/*
 * Holds employee rows, their job history and their salary changes as plain data objects. Each
 * object is tied to a provider context and a master object given at construction. An Employee
 * starts with empty JobHistory and SalaryDevelopment lists that callers fill afterwards, since the
 * constructors only copy values in. Employee and JobHistory define identity from their key fields
 * together with the master object, so equal keys under different master objects stay distinct in
 * sets and dictionaries.
 */
namespace BrabeDor.Provider1.DataClasses
{
	using System;
	using System.Collections.Generic;
	using QDL = global::SOLRALOR.Q7.DataLookup;
	using QI = global::SOLRALOR.Q7;
	using TP = global::BrabeDor.Provider1;

	public class Employee
	{
		#region Instance Variables

		private QI.Base.ProviderContext _context;
		
		/// <summary>
		/// Part of identity: Equals and GetHashCode combine it with the key fields.
		/// </summary>
		private object _masterObject;
		
		public double? SALARY { get; set; }
		
		public string Employee_ { get; set; }
		
		public string JobID { get; set; }
		
		public string Job { get; set; }
		
		public int EMPLOYEE_ID { get; set; }
		
		public string EMAIL { get; set; }
		
		public string PHONE_NUMBER { get; set; }

		public DateTime? HIRE_DATE { get; set; }
		
		public double? Commission { get; set; }
		
		public System.Collections.Generic.List<JobHistory> JobHistory { get; set; }

		public System.Collections.Generic.List<SalaryDevelopment> SalaryDevelopment { get; set; }

		
		#endregion
		#region Constructors
		
		public Employee(QI.Base.ProviderContext _context, object _masterObject, double? SALARY, string Employee_, string JobID, string Job, int? EMPLOYEE_ID, string EMAIL, string PHONE_NUMBER, DateTime? HIRE_DATE, double? Commission)
		{
			this._context = _context;
			this._masterObject = _masterObject;
			this.SALARY = SALARY;
			this.Employee_ = Employee_;
			this.JobID = JobID;
			this.Job = Job;
			// A null EMPLOYEE_ID becomes 0, so two employees built with null ids under the same
			// master object compare equal.
			this.EMPLOYEE_ID = EMPLOYEE_ID ?? default(System.Int32);
			this.EMAIL = EMAIL;
			this.PHONE_NUMBER = PHONE_NUMBER;
			this.HIRE_DATE = HIRE_DATE;
			this.Commission = Commission;
			// Both lists start empty rather than null, so callers can add child rows without a
			// null check.
			this.JobHistory = new List<JobHistory>();
			this.SalaryDevelopment = new List<SalaryDevelopment>();
		}

		#endregion
		#region Equals and HashCodes

		public override bool Equals(object obj)
		{
			if (obj is Employee)
				{
					Employee obj2 = (Employee) obj;
					// Only EMPLOYEE_ID and the master object decide equality, so SALARY, EMAIL and
					// the child lists are ignored. Arguments that are not an Employee fall back to
					// reference equality.
					return obj2.EMPLOYEE_ID == this.EMPLOYEE_ID && this._masterObject.Equals(obj2._masterObject)		;		}
			else
				return base.Equals(obj);
		}
		
		public override int GetHashCode()
		{
			// XOR of exactly the fields Equals compares, so objects that are equal always get
			// equal hash codes.
			return this.EMPLOYEE_ID.GetHashCode() ^ this._masterObject.GetHashCode()		;	}
		#endregion
	}
}

namespace BrabeDor.Provider1.DataClasses
{
	using System;
	using System.Collections.Generic;
	using QDL = global::SOLRALOR.Q7.DataLookup;
	using QI = global::SOLRALOR.Q7;
	using TP = global::BrabeDor.Provider1;

	public class JobHistory
	{
		#region Instance Variables

		QI.Base.ProviderContext _context;
		
		private object _masterObject;
		
		public int? JHDepartment { get; set; }
		
		public string JHJob { get; set; }
		
		public DateTime? END_DATE { get; set; }
		
		public DateTime START_DATE { get; set; }
		
		public int EMPLOYEE_ID { get; set; }
		
		public int? MIN_SALARY { get; set; }

		#endregion
		#region Constructors
		
		public JobHistory(QI.Base.ProviderContext _context, object _masterObject, int? JHDepartment, string JHJob, DateTime? END_DATE, DateTime? START_DATE,int? EMPLOYEE_ID,int? MIN_SALARY)
		{
			this._context = _context;
			this._masterObject = _masterObject;
			this.JHDepartment = JHDepartment;
			this.JHJob = JHJob;
			this.END_DATE = END_DATE;
			// A null start date becomes DateTime.MinValue, which is part of the key. Rows for the
			// same employee and master object with missing start dates therefore compare equal.
			this.START_DATE = START_DATE ?? default(System.DateTime);
			this.EMPLOYEE_ID = EMPLOYEE_ID ?? default(System.Int32);
			this.MIN_SALARY = MIN_SALARY;
		}

		#endregion
				#region Equals and HashCodes
		
		public override bool Equals(object obj)
		{
			if (obj is JobHistory)
				{
					JobHistory obj2 = (JobHistory) obj;
					// The key is START_DATE, EMPLOYEE_ID and the master object. END_DATE, JHJob,
					// JHDepartment and MIN_SALARY take no part.
					return obj2.START_DATE == this.START_DATE && obj2.EMPLOYEE_ID == this.EMPLOYEE_ID && this._masterObject.Equals(obj2._masterObject)		;		}
			else
				return base.Equals(obj);
		}
		
		public override int GetHashCode()
		{
			return this.START_DATE.GetHashCode() ^ this.EMPLOYEE_ID.GetHashCode() ^ this._masterObject.GetHashCode()		;	}
		#endregion
	}
}

namespace BrabeDor.Provider1.DataClasses
{

	using System;
	using System.Collections.Generic;
	using QDL = global::SOLRALOR.Q7.DataLookup;
	using QI = global::SOLRALOR.Q7;
	using TP = global::BrabeDor.Provider1;

	/// <summary>
	/// No Equals override, so instances compare by reference and identical rows are not merged in
	/// collections.
	/// </summary>
	public class SalaryDevelopment
	{
		#region Instance Variables

		QI.Base.ProviderContext _context;
		
		private object _masterObject;
		
		public decimal? salary { get; set; }
		
		public int? empID { get; set; }
		
		public DateTime? date { get; set; }

		#endregion
		#region Constructors
		
		public SalaryDevelopment(QI.Base.ProviderContext _context, object _masterObject, decimal? salary, int? empID, DateTime? date)
		{
			this._context = _context;
			this._masterObject = _masterObject;
			this.salary = salary;
			this.empID = empID;
			this.date = date;
		}

		#endregion
	}
}
