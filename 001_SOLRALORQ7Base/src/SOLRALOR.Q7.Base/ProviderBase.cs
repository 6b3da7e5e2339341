using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SOLRALOR.Q7.Base
{
	/// <summary>
	/// Base abstract class from a Report Data Provider.
	/// </summary>
	/// <remarks>
	/// Implementing a ReportDataProvider:
	/// 1) derive from this class
	/// 2) implement ProvideParametersInternal
	/// 3) implement ValidateParametersInternal
	/// 4) implement ProvideReportData
	/// 5) implement GetReportDataType
	/// Step 5 may seem problematic because you simply cannot know the result type in advance.
	/// No worries. ProvidreReportData should return an instance of it. GetReportDataType
	/// only needs to return a type which can be derived from the instance returned by
	/// ProvideReportData. 
	/// </remarks>
	public abstract class ProviderBase
		: IDisposable
	{
		private bool disposed;
		private IFormatProvider formatProvider;
		protected ParameterBase[] parameters;
		protected volatile bool wantAbort;

		/// <summary>
		/// implement this
		/// </summary>
		/// <returns></returns>
		protected abstract ParameterBase[] ProvideParametersInternal();

		/// <summary>
		/// implement this
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		protected abstract bool ValidateParametersInternal(out string message);

		/// <summary>
		/// implement this
		/// </summary>
		/// <param name="progressCallback"></param>
		/// <returns></returns>
		public abstract object ProvideReportData(LoadProgressDelegate progressCallback);

		/// <summary>
		/// implement this
		/// </summary>
		/// <returns></returns>
		public abstract Type GetReportDataType();

		public ProviderBase(string[] connectionStrings, Dictionary<string, string> extraSettings, IFormatProvider formatProvider, string[] twoLetterISOLanguageNames)
		{
			ConnectionStrings = connectionStrings;
			if (extraSettings == null)
				extraSettings = new Dictionary<string, string>();
			ExtraSettings = extraSettings;
			FormatProvider = formatProvider;
			if (twoLetterISOLanguageNames == null || twoLetterISOLanguageNames.Length == 0)
				TwoLetterISOLanguageNames = new string[] { CultureInfo.CurrentUICulture.TwoLetterISOLanguageName };
			else
				TwoLetterISOLanguageNames = twoLetterISOLanguageNames.ToArray();
		}

		~ProviderBase()
		{
			if (disposed == false)
				Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			disposed = true;
		}

		protected void TraceMessage(string message, int nestingLevel = 0, string messageDetails = null)
		{
			if (this.Trace != null)
				this.Trace(this, new TraceArgs
				{
					Message = message,
					MessageDetails = messageDetails,
					NestingLevel = nestingLevel
				});
		}

		protected virtual XDocument SerializeParameterValuesInternal(ParameterBase[] parameters, bool includeHiddenParameters)
		{
			if (parameters == null)
				throw new ArgumentNullException("parameters");

			XElement make_elem(ParameterBase pb)
			{
				return new XElement("Parameter", new XAttribute("Name", pb.Name));
			}

			var doc = new XDocument();
			var root_elem = new XElement("Parameters");
			doc.Add(root_elem);
			foreach (var parameter in parameters.Where(p => !p.Hidden | includeHiddenParameters))
			{
				if (parameter.IsNull)
				{
					var elem = make_elem(parameter);
					elem.Add(new XAttribute("SetNull", "true"));
					root_elem.Add(elem);
				}
				else
				{
					if (parameter.AllowMultiselectFromProposals)
					{
						var props = parameter.ValueProposalValues;
						foreach (var sel in parameter.ProposalMultiSelection)
						{
							var elem = make_elem(parameter);
							elem.Value = Convert.ToString(props[sel], CultureInfo.InvariantCulture);
							root_elem.Add(elem);
						}
					}
					else
					{
						var elem = make_elem(parameter);
						elem.Value = Convert.ToString(parameter.ValueObject, CultureInfo.InvariantCulture);
						root_elem.Add(elem);
					}
				}
			}
			return doc;
		}

		public void Dispose()
		{
			if (disposed == false)
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		public string[] ConnectionStrings
		{
			get;
			set;
		}

		public Dictionary<string, string> ExtraSettings
		{
			get;
			set;
		}

		public IFormatProvider FormatProvider
		{
			get { return formatProvider; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("FormatProvider");
				formatProvider = value;
			}
		}

		public string[] TwoLetterISOLanguageNames
		{
			get;
			private set;
		}

		public ParameterBase[] ProvideParameters()
		{
			if (parameters == null)
			{
				parameters = ProvideParametersInternal();
				if (parameters != null)
				{
					foreach (var p in parameters)
						// The provider may have set some value during ProvideParametersInternal. We must
						// signal that everything is o.k.
						p.ValueChangeTracked = false;
				}
			}
			return parameters;
		}

		/// <summary>
		/// Serialize the values of the parameters to an XDocument
		/// </summary>
		/// <remarks>
		/// The documents structure looks like:
		/// <code><![CDATA[
		/// <Parameters>
		///		Name="..." (Attribute)
		///		SetNull="true" (Optional attribute, only if IsNull is true. If false or does not occur ..Value contains the values.
		///		Value... (Element, one for each value if a list. If IsNult is true it contains no values as implied by SetNull attribute)
		/// </Parameters>
		/// ]]></code>
		/// </remarks>
		public virtual XDocument SerializeParameterValues(bool includeHiddenParameters)
		{
			return SerializeParameterValuesInternal(parameters, includeHiddenParameters);
		}

		/// <summary>
		/// Apply a serialized parameter set to the internal set. Parameters which do not occur in doc are not affected
		/// </summary>
		/// <param name="doc"></param>
		public virtual void ApplySerializedParameterValues(XDocument doc)
		{
			if (doc == null)
				throw new ArgumentNullException("doc");
			if (doc.Root.Name != "Parameters")
				throw new ArgumentException("Unexpected root element");
			var param_elems = doc.Root.Elements("Parameter").ToList();
			string current_par_name = null;
			for (int i = 0; i < param_elems.Count; i++)
			{
				var param_elem = param_elems[i];
				string par_name = param_elem.Attribute("Name").Value;
				if (par_name != current_par_name)
				{
					if (current_par_name != null)
					{
						string dummy_message;
						// Guard against incomplete values for multiple proposal selection
						this.ValidateParameters(out dummy_message);
					}
					current_par_name = par_name;
				}
				var par = parameters.SingleOrDefault(p => p.Name == par_name);
				if (par == null)
					throw new ArgumentException("Parameter with Name='" + par_name + "' cannot be found");
				if (param_elem.Attribute("SetNull")!=null && param_elem.Attribute("SetNull").Value.Equals("true",StringComparison.InvariantCultureIgnoreCase))
				{
					if (par.Nullable==false)
						throw new ArgumentException("Parameter with Name='" + par_name + "' is not nullable");
					par.SetNull();
				}
				else
				{
					try
					{
						if (par.HasProposals && par.AllowEnterOtherValue == false)
						{
							// Create lookup table for values with their respective proposal index
							var proposal_lookup = new DualList<object, int>();
							proposal_lookup.Add(param_elem.Value, -1);
							if (par.AllowMultiselectFromProposals)
							{
								for (int j = i + 1; j < param_elems.Count; j++)
								{
									var elem = param_elems[j];
									if (elem.Attribute("Name").Value != current_par_name ||
										(elem.Attribute("SetNull")!=null && elem.Attribute("SetNull").Value.Equals("true",StringComparison.InvariantCultureIgnoreCase)))
										break;
									proposal_lookup.Add(elem.Value, -1);
									i++;
								}
							}
							var proposals = par.ValueProposalValues;
							// Now try to assign pairs to proposals
							for (int j = 0; j < proposal_lookup.Count; j++)
							{
								// Converting to the right value object type takes care that the lookup is valid. Otherwise
								// usually the underlying string num/str/bool does not match.
								var proposal_value = par.ConvertToValueObject(proposal_lookup.Keys[j], CultureInfo.InvariantCulture);
								for (int proposal_idx = 0; proposal_idx < proposals.Length; proposal_idx++)
								{
									// Because we first convert it to a proposal item value object we can safely use
									// the equals method. Otherwise hm.. "1" and 1.0 would be regarded the same.
									if (proposals[proposal_idx] != null && proposals[proposal_idx].Equals(proposal_value))
									{
										proposal_lookup.Values[j] = proposal_idx;
										break;
									}
								}
							}
							if (par.AllowMultiselectFromProposals)
							{
								par.ProposalMultiSelection = new SortedSet<int>(proposal_lookup.Values.Where(idx => idx >= 0));
							}
							else
							{
								if (proposal_lookup.Values[0] < 0)
									throw new ArgumentException("Parameter with Name='" + par_name + "' cannot be assigned to because the provided value is not on the proposal list");
								par.ValueObject = proposals[proposal_lookup.Values[0]];
							}
						}
						else
						{
							par.ValueObject = par.ConvertToValueObject(param_elem.Value, CultureInfo.InvariantCulture);
						}
					}
					catch (Exception ex)
					{
						throw new ApplicationException(String.Format("Exception setting Parameter with Name='{0}'",
							par_name), ex);
					}
				}
			}
		}

		public virtual bool RefreshReportData(object dataObject, LoadProgressDelegate progressCallback)
		{
			throw new NotImplementedException();
		}

		public ProviderInfoAttribute GetProviderInfoAttribute()
		{
			return GetProviderInfoAttribute(this.GetType());
		}

		public static ProviderInfoAttribute GetProviderInfoAttribute(Type classType)
		{
			return classType.GetCustomAttributes(typeof(ProviderInfoAttribute), false).FirstOrDefault() as ProviderInfoAttribute;
		}

		public bool ValidateParameters(out string message)
		{
			if (parameters == null)
				throw new ApplicationException("Before calling ValidateParameters you must call ProvideParameters");
			bool rval = ValidateParametersInternal(out message);
			foreach (var p in parameters)
				p.ValueChangeTracked = false;
			return rval;
		}

		/// <summary>
		/// Determines whether or not to continue report data loading.
		/// If true then at the specified interval the LoadReportData of derived classes should 
		/// return with null. It is up to the deriving classes to implement the logic.
		/// </summary>
		/// <remarks>Expected polling interval is 0.2 seconds</remarks>
		public bool WantAbort
		{
			get { return wantAbort; }
			set { wantAbort = value; }
		}

		/// <summary>
		/// If this returns true calling RefreshReportData should return true.
		/// If this returns false calling RefreshReportData will throw a NotImplementedException which is expected behaviour
		/// </summary>
		public virtual bool RefreshReportDataSupported
		{
			get { return false; }
		}

		public event TraceDelegate Trace;

		public override string ToString()
		{
			return GetType().Name + " " + this.GetProviderInfoAttribute().Id.ToString("B", CultureInfo.InvariantCulture).ToUpper();
		}
	}
}
