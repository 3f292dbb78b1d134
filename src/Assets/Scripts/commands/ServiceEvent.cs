/*
 * Event name constants for the outcome of sending an email.
 */
namespace kastconfigurator
{
	public class ServiceEvent
	{
		public const string EMAIL_SUCCESS = "EMAIL_SUCCESS";
		
		public const string EMAIL_FAILED = "EMAIL_FAILED";
		
		public const string EMAIL_INVALID = "EMAIL_INVALID";
	}
}
