/*
 * Maps database rows into a tree of report objects. Data holds Projects; each Project holds
 * Departments, TeamCounts and ProjectTeams; each Department holds Budgets and Teams. The tree is
 * built through two overrides keyed by class name: CreateDataObject turns a positional value array
 * into one object, and AddDataObject adds it to its master's list. RefreshReportData empties the
 * root before passing control to the base refresh. Row objects compare by their key column
 * together with their master, so equality follows the chain of masters up to Project.
 */
using System;
using System.Reflection;
using SOLRALOR.Q7.Base;
using BrabeDor.Provider1.DataClasses;
using FirebirdSql.Data.FirebirdClient;


namespace BrabeDor.Provider1 {
	[ProviderInfoAttribute("{B9D93B86-E1D7-419E-BB47-2628A276AF12}", "Empdata")]
	public class Provider1 : ProviderGeneratedBase<FbConnection> {
		/// <summary>
		/// Root of the report tree. GetReportDataType returns this type, and RefreshReportData
		/// expects an instance of it.
		/// </summary>
		public class Data {
			public System.Collections.Generic.List<Project> Project { get; set; }
			public Data() {
				Project = new System.Collections.Generic.List<Project>();
			}
			/// <summary>
			/// Clearing the top list is enough, because Departments and the other child rows live
			/// inside Project objects and are dropped with them.
			/// </summary>
			internal void __Reset() {
				Project.Clear();
			}
		}
		/// <summary>
		/// The schema description is read from an embedded resource named BrabeDor.Provider1.xml.
		/// GetManifestResourceStream returns null when no resource has that name.
		/// </summary>
		public Provider1(string[] connectionStrings, System.Collections.Generic.Dictionary<string, string> extraSettings, IFormatProvider formatProvider, string[] twoLetterISOLanguageNames) : base(connectionStrings, extraSettings, formatProvider, twoLetterISOLanguageNames, Assembly.GetExecutingAssembly().GetManifestResourceStream("BrabeDor.Provider1.xml")) {
			ExtraSettings.Add("__DontUseNewDateTimeTypes", "Yes");
		}
		public override System.Type GetReportDataType() {
			return typeof(Data);
		}
		/// <summary>
		/// The cast to Data throws InvalidCastException for any other type, before the base refresh
		/// starts. Emptying first means the base refresh fills a list that holds none of the
		/// previous run's projects.
		/// </summary>
		public override bool RefreshReportData(Object dataObject, LoadProgressDelegate progressCallback) {
			((Data)dataObject).__Reset();
			return base.RefreshReportData(dataObject, progressCallback);
		}
		/// <summary>
		/// properties is positional and must follow the target constructor's parameter order. Each
		/// cast is an unboxing, so a boxed value of another type throws InvalidCastException. A
		/// null element is accepted only where the cast is to string or a nullable type.
		/// </summary>
		protected override Object CreateDataObject(String className, Object masterObject, Object[] properties) {
			if (className == "Project") {
				return new Project(this, masterObject, (string)properties[0], (string)properties[1], (string)properties[2], (string)properties[3], (string)properties[4], (string)properties[5], (string)properties[6], (string)properties[7], (string)properties[8]);
			}
			else if (className == "Department") {
				return new Department(this, masterObject, (string)properties[0], (string)properties[1], (short ?)properties[2], (string)properties[3], (string)properties[4], (string)properties[5], (string)properties[6], (string)properties[7], (string)properties[8], (string)properties[9], (string)properties[10], (string)properties[11]);
			}
			else if (className == "Budget") {
				return new Budget(this, masterObject, (int ?)properties[0], (decimal ?)properties[1]);
			}
			else if (className == "Team") {
				return new Team(this, masterObject, (short ?)properties[0], (string)properties[1], (decimal ?)properties[2], (decimal ?)properties[3], (decimal ?)properties[4], (double ?)properties[5], (double ?)properties[6], (string)properties[7], (string)properties[8], (string)properties[9]);
			}
			else if (className == "TeamCount") {
				// Unboxing to plain int means a null count throws NullReferenceException rather
				// than becoming zero.
				return new TeamCount(this, masterObject, (int)properties[0]);
			}
			else if (className == "ProjectTeam") {
				return new ProjectTeam(this, masterObject, (string)properties[0], (double ?)properties[1], (decimal ?)properties[2], (double ?)properties[3]);
			}
			// Reached for any name outside the six handled ones. Names compare case-sensitively,
			// so "project" ends up here too.
			throw new System.ArgumentException("className unknown: "+className);
		}
		/// <summary>
		/// The master's runtime type must match the name. "Project" expects Data; "Department",
		/// "TeamCount" and "ProjectTeam" expect Project; "Budget" and "Team" expect Department. Any
		/// mismatch throws InvalidCastException.
		/// </summary>
		protected override void AddDataObject(String className, Object masterObject, Object dataObject) {
			if (className == "Project") {
				((Data)masterObject).Project.Add((Project)dataObject);
			}
			else if (className == "Department") {
				((Project)masterObject).Department.Add((Department)dataObject);
			}
			else if (className == "Budget") {
				((Department)masterObject).Budget.Add((Budget)dataObject);
			}
			else if (className == "Team") {
				((Department)masterObject).Team.Add((Team)dataObject);
			}
			else if (className == "TeamCount") {
				((Project)masterObject).TeamCount.Add((TeamCount)dataObject);
			}
			else if (className == "ProjectTeam") {
				((Project)masterObject).ProjectTeam.Add((ProjectTeam)dataObject);
			}
			else {
				throw new System.ArgumentException("className unknown: "+className);
			}
		}
	}
}
namespace BrabeDor.Provider1.DataClasses {
	/// <summary>
	/// One project row plus the three child lists that AddDataObject fills.
	/// </summary>
	public class Project {
		private ProviderContext _context;
		private Object _masterObject;
		public string PROJ_ID { get; set; }
		public string PROJ_NAME { get; set; }
		public string PROJ_DESC { get; set; }
		public string TEAMLEADER { get; set; }
		public string PHONE_NO { get; set; }
		public string LEAD_PHONE_EXT { get; set; }
		public string LEAD_DEP { get; set; }
		public string LEAD_PHONE { get; set; }
		public string LEAD_LOCATION { get; set; }
		public System.Collections.Generic.List<Department> Department { get; set; }
		public System.Collections.Generic.List<TeamCount> TeamCount { get; set; }
		public System.Collections.Generic.List<ProjectTeam> ProjectTeam { get; set; }
		public Project(ProviderContext _context, Object _masterObject, string PROJ_ID, string PROJ_NAME, string PROJ_DESC, string TEAMLEADER, string PHONE_NO, string LEAD_PHONE_EXT, string LEAD_DEP, string LEAD_PHONE, string LEAD_LOCATION) {
			this._context = _context;
			this._masterObject = _masterObject;
			this.PROJ_ID = PROJ_ID;
			this.PROJ_NAME = PROJ_NAME;
			this.PROJ_DESC = PROJ_DESC;
			this.TEAMLEADER = TEAMLEADER;
			this.PHONE_NO = PHONE_NO;
			this.LEAD_PHONE_EXT = LEAD_PHONE_EXT;
			this.LEAD_DEP = LEAD_DEP;
			this.LEAD_PHONE = LEAD_PHONE;
			this.LEAD_LOCATION = LEAD_LOCATION;
			// The child lists start empty here, so AddDataObject can append to them without null
			// checks.
			this.Department = new System.Collections.Generic.List<Department>();
			this.TeamCount = new System.Collections.Generic.List<TeamCount>();
			this.ProjectTeam = new System.Collections.Generic.List<ProjectTeam>();
		}
		/// <summary>
		/// Two projects are equal when PROJ_ID matches, whatever their other columns hold. A
		/// non-Project argument falls through to object.Equals, which returns false for it.
		/// </summary>
		public override bool Equals(Object obj) {
			Project o = obj as Project;
			if (o != null) {
				return this.PROJ_ID==o.PROJ_ID;
			}
			return base.Equals(obj);
		}
		/// <summary>
		/// Needs a non-null PROJ_ID: a null one makes this throw NullReferenceException, even
		/// though Equals still treats two null ids as equal.
		/// </summary>
		public override int GetHashCode() {
			return this.PROJ_ID.GetHashCode();
		}
	}
	public class Department {
		private ProviderContext _context;
		private Object _masterObject;
		public string DEPARTMENT { get; set; }
		public string HEAD_DEPT { get; set; }
		public short ? MNGR_NO { get; set; }
		public string LOCATION { get; set; }
		public string MANAGER { get; set; }
		public string MNGR_PHONE_EXT { get; set; }
		public string PHONE_NO { get; set; }
		public string HEAD_DEP_NO { get; set; }
		public string HEAD_DEP { get; set; }
		public string HEAD_LOCATION { get; set; }
		public string PROJ_ID { get; set; }
		public string DEPT_NO { get; set; }
		public System.Collections.Generic.List<Budget> Budget { get; set; }
		public System.Collections.Generic.List<Team> Team { get; set; }
		/// <summary>
		/// Arguments arrive in CreateDataObject's index order, so properties[10] becomes PROJ_ID
		/// and properties[11] becomes DEPT_NO.
		/// </summary>
		public Department(ProviderContext _context, Object _masterObject, string DEPARTMENT, string HEAD_DEPT, short ? MNGR_NO, string LOCATION, string MANAGER, string MNGR_PHONE_EXT, string PHONE_NO, string HEAD_DEP_NO, string HEAD_DEP, string HEAD_LOCATION, string PROJ_ID, string DEPT_NO) {
			this._context = _context;
			this._masterObject = _masterObject;
			this.DEPARTMENT = DEPARTMENT;
			this.HEAD_DEPT = HEAD_DEPT;
			this.MNGR_NO = MNGR_NO;
			this.LOCATION = LOCATION;
			this.MANAGER = MANAGER;
			this.MNGR_PHONE_EXT = MNGR_PHONE_EXT;
			this.PHONE_NO = PHONE_NO;
			this.HEAD_DEP_NO = HEAD_DEP_NO;
			this.HEAD_DEP = HEAD_DEP;
			this.HEAD_LOCATION = HEAD_LOCATION;
			this.PROJ_ID = PROJ_ID;
			this.DEPT_NO = DEPT_NO;
			this.Budget = new System.Collections.Generic.List<Budget>();
			this.Team = new System.Collections.Generic.List<Team>();
		}
		/// <summary>
		/// Equality is DEPT_NO plus the master's Equals. With Project masters, DEPT_NO "100" under
		/// two different PROJ_IDs gives two distinct departments.
		/// </summary>
		public override bool Equals(Object obj) {
			Department o = obj as Department;
			if (o != null) {
				return (this.DEPT_NO==o.DEPT_NO && this._masterObject.Equals(o._masterObject));
			}
			return base.Equals(obj);
		}
		/// <summary>
		/// XORing the two hashes keeps this consistent with Equals. Both DEPT_NO and the master
		/// must be non-null.
		/// </summary>
		public override int GetHashCode() {
			return this.DEPT_NO.GetHashCode()^this._masterObject.GetHashCode();
		}
	}
	public class Budget {
		private ProviderContext _context;
		private Object _masterObject;
		public int FISCAL_YEAR { get; set; }
		public decimal ? PROJECTED_BUDGET { get; set; }
		public Budget(ProviderContext _context, Object _masterObject, int ? FISCAL_YEAR, decimal ? PROJECTED_BUDGET) {
			this._context = _context;
			this._masterObject = _masterObject;
			// A null year becomes 0, so two null-year budgets under the same department compare
			// equal and share a hash.
			this.FISCAL_YEAR = FISCAL_YEAR??default(int);
			this.PROJECTED_BUDGET = PROJECTED_BUDGET;
		}
		public override bool Equals(Object obj) {
			Budget o = obj as Budget;
			if (o != null) {
				return (this.FISCAL_YEAR==o.FISCAL_YEAR && this._masterObject.Equals(o._masterObject));
			}
			return base.Equals(obj);
		}
		/// <summary>
		/// Same pattern as Department: the year alone does not identify a budget, only the year
		/// together with its owning department.
		/// </summary>
		public override int GetHashCode() {
			return this.FISCAL_YEAR.GetHashCode()^this._masterObject.GetHashCode();
		}
	}
	public class Team {
		private ProviderContext _context;
		private Object _masterObject;
		public short EMP_NO { get; set; }
		public string T_EMPLOYEE { get; set; }
		public decimal ? SALARY { get; set; }
		public decimal ? MAX_SALARY { get; set; }
		public decimal ? MIN_SALARY { get; set; }
		public double ? MAX_SALARY_DIF { get; set; }
		public double ? SALARY_DIF { get; set; }
		public string EMP_PHONE_EXT { get; set; }
		public string JOB_TITLE { get; set; }
		public string PHONE_NO { get; set; }
		public Team(ProviderContext _context, Object _masterObject, short ? EMP_NO, string T_EMPLOYEE, decimal ? SALARY, decimal ? MAX_SALARY, decimal ? MIN_SALARY, double ? MAX_SALARY_DIF, double ? SALARY_DIF, string EMP_PHONE_EXT, string JOB_TITLE, string PHONE_NO) {
			this._context = _context;
			this._masterObject = _masterObject;
			// A null employee number becomes 0, which then takes part in Equals and GetHashCode
			// like any real number.
			this.EMP_NO = EMP_NO??default(short);
			this.T_EMPLOYEE = T_EMPLOYEE;
			this.SALARY = SALARY;
			this.MAX_SALARY = MAX_SALARY;
			this.MIN_SALARY = MIN_SALARY;
			this.MAX_SALARY_DIF = MAX_SALARY_DIF;
			this.SALARY_DIF = SALARY_DIF;
			this.EMP_PHONE_EXT = EMP_PHONE_EXT;
			this.JOB_TITLE = JOB_TITLE;
			this.PHONE_NO = PHONE_NO;
		}
		public override bool Equals(Object obj) {
			Team o = obj as Team;
			if (o != null) {
				return (this.EMP_NO==o.EMP_NO && this._masterObject.Equals(o._masterObject));
			}
			return base.Equals(obj);
		}
		public override int GetHashCode() {
			return this.EMP_NO.GetHashCode()^this._masterObject.GetHashCode();
		}
	}
	/// <summary>
	/// Has no Equals override, so instances compare by reference, unlike the keyed row classes
	/// above.
	/// </summary>
	public class TeamCount {
		private ProviderContext _context;
		private Object _masterObject;
		public int COUNT_TEAM { get; set; }
		public TeamCount(ProviderContext _context, Object _masterObject, int COUNT_TEAM) {
			this._context = _context;
			this._masterObject = _masterObject;
			this.COUNT_TEAM = COUNT_TEAM;
		}
	}
	/// <summary>
	/// Also compares by reference; none of its columns act as a key, and the same T_EMPLOYEE may
	/// appear in several instances under one project.
	/// </summary>
	public class ProjectTeam {
		private ProviderContext _context;
		private Object _masterObject;
		public string T_EMPLOYEE { get; set; }
		public double ? SALARY_DIF { get; set; }
		public decimal ? MIN_SALARY { get; set; }
		public double ? MAX_SALARY_DIF { get; set; }
		public ProjectTeam(ProviderContext _context, Object _masterObject, string T_EMPLOYEE, double ? SALARY_DIF, decimal ? MIN_SALARY, double ? MAX_SALARY_DIF) {
			this._context = _context;
			this._masterObject = _masterObject;
			this.T_EMPLOYEE = T_EMPLOYEE;
			this.SALARY_DIF = SALARY_DIF;
			this.MIN_SALARY = MIN_SALARY;
			this.MAX_SALARY_DIF = MAX_SALARY_DIF;
		}
	}
}
