/*
 * Carries one trace message, optional details and a nesting level to Trace handlers.
 */
namespace SOLRALOR.Q7.Base
{
	public class TraceArgs
	{
		public string Message { get; set; }
		public string MessageDetails { get; set; }
		public int NestingLevel { get; set; }
	}
}
