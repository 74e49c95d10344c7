using System.Linq;

using Newtonsoft.Json;

namespace TelvaRex.Api.Sdk.v1.DataObjects.General
{
	/// <summary>
	/// Sent from SendGrid to TelvaRex API - via hosted webservice API gateway
	/// </summary>
	public class DTOSGSurveyEventData
	{
		/// <summary>
		/// Lowercase names match the JSON fields of the SendGrid event webhook; renaming them
		/// breaks binding.
		/// </summary>
		public string email { get; set; }
		/// <summary>
		/// The @ lets the C# keyword serve as the property name "event".
		/// </summary>
		public string @event { get; set; }
		public string sg_event_id { get; set; }
		/// <summary>
		/// Kept as a string, exactly as received.
		/// </summary>
		public string timestamp { get; set; }
		public string emailtype { get; set; }
		/// <summary>
		/// A custom argument added to the outgoing mail, so an event can be tied back to its
		/// survey.
		/// </summary>
		public string surveyid { get; set; }
	}
}
