using System;

namespace SOLRALOR.Q7.Base
{
	/// <summary>
	/// Marks a property of a data class that holds a single sub data object (instead of a list)
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class SingletonDataObjectReferenceAttribute
		: Attribute
	{
	}
}
