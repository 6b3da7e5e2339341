using System;

namespace SOLRALOR.Q7.Base
{
	/// <summary>
	/// Identifies a provider class: its id (a GUID) and a comment
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ProviderInfoAttribute
		: Attribute
	{
		public ProviderInfoAttribute(string id, string comment)
		{
			Id = new Guid(id);
			Comment = comment;
		}

		public Guid Id { get; private set; }
		public string Comment { get; private set; }
	}
}
