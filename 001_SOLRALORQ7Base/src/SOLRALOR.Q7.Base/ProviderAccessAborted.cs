using System;

namespace SOLRALOR.Q7.Base
{
	/// <summary>
	/// This is an exception class which is intended to be thrown when the WantAbort flag of a Provider is true.
	/// The company rule for Providers: If they cannot retrieve an object because of this reseaon
	/// they should throw this exception.
	/// </summary>
	class ProviderAccessAborted
		: Exception
	{
		public ProviderAccessAborted()
		{
		}
	}
}
