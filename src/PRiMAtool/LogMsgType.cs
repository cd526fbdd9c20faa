using System.Windows.Forms;


namespace PRiMAtool
{
	/// <summary>
	///  enum to denote different message categories
	/// </summary>
	public enum LogMsgType
	{
		/// <summary>
		/// message that's coming from panel
		/// </summary>
        Incoming,
		/// <summary>
		/// message that PRiMAtool is sending to panel
		/// </summary>
        Outgoing,
		/// <summary>
		/// just typical message in log
		/// </summary>
        Normal,
		
		/// <summary>
		/// message that reports on some issue (non-critical), e.g. GSM GPRS connection attempt failed
		/// </summary>
        Warning,

		/// <summary>
		/// error. can relate to eg. HTTP failure or PRiMAtool/panel communication error
		/// </summary>
        Error,

		/// <summary>
		/// message about the template file being read
		/// </summary>
        XMLTEMPLATE
	}
}
