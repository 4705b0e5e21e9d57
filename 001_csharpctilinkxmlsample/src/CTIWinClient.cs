/*
 * Gives the sample its own names for values defined by ctilink_xml: a callback type that receives
 * one TCallData, an enum of request result codes, and two groups of integer constants for a call's
 * status and its type. Each value is copied from the matching ctilink_xml constant, so a name here
 * and its namesake in ctilink_xml always stand for the same number.
 */
using System.Windows.Forms;

using csharp_ctilink_xml_sample;

namespace csharp_ctilink_xml_sample
{
	/// <summary>
	/// A handler takes the call data as its single argument and returns nothing.
	/// </summary>
	public delegate void TMessageCallData(TCallData p_calldata);

	/// <summary>
	/// The result codes of ctilink_xml's requests.
	/// </summary>
	public enum TResultCode
	{
		/// <summary>
		/// Each member takes its number from ctilink_xml at compile time, so an integer result from
		/// ctilink_xml can be cast to TResultCode and compared by name. A number with no member
		/// here still casts, but it matches none of these names.
		/// </summary>
		CTIR_OK = ctilink_xml.CTIR_OK,
		CTIR_INTERNALERROR = ctilink_xml.CTIR_INTERNALERROR,
		CTIR_UNINITIALIZE = ctilink_xml.CTIR_UNINITIALIZE,
		CTIR_UNAVAIL = ctilink_xml.CTIR_UNAVAIL,
		CTIR_INVALIDADDRESS = ctilink_xml.CTIR_INVALIDADDRESS,
		CTIR_SESSIONERROR = ctilink_xml.CTIR_SESSIONERROR,
		CTIR_OPENLINEERROR = ctilink_xml.CTIR_OPENLINEERROR,
		CTIR_LINEUNAVAIL = ctilink_xml.CTIR_LINEUNAVAIL,
		CTIR_OPERATIONFAILED = ctilink_xml.CTIR_OPERATIONFAILED,
		CTIR_INVALIDCALLID = ctilink_xml.CTIR_INVALIDCALLID,
		CTIR_INVALIDACTION = ctilink_xml.CTIR_INVALIDACTION,
		CTIR_LINEOCUPPIED = ctilink_xml.CTIR_LINEOCUPPIED,
		CTIR_NODATA = ctilink_xml.CTIR_NODATA,
		CTIR_INVALIDHOST = ctilink_xml.CTIR_INVALIDHOST,
		CTIR_NOHOST = ctilink_xml.CTIR_NOHOST,
		CTIR_INVALIDUSER = ctilink_xml.CTIR_INVALIDUSER,
		CTIR_EXISTSUSER = ctilink_xml.CTIR_EXISTSUSER,
		CTIR_INVALIDORIGIN = ctilink_xml.CTIR_INVALIDORIGIN,
		CTIR_NOUSERLINE = ctilink_xml.CTIR_NOUSERLINE,
		CTIR_NOLICENSED = ctilink_xml.CTIR_NOLICENSED,
		CTIR_SESSIONLIMIT = ctilink_xml.CTIR_SESSIONLIMIT,
		CTIR_LINESLIMIT = ctilink_xml.CTIR_LINESLIMIT,
		CTIR_NORESPONSE = ctilink_xml.CTIR_NORESPONSE
	}

	/// <summary>
	/// The status of a call in TCallData.Status.
	/// </summary>
	public class TCallStatus
	{
		/// <summary>
		/// These are const ints rather than an enum, so Status is compared as a plain int. Because
		/// they are consts, their values are built into the code that uses them, and that code must
		/// be rebuilt if ctilink_xml's numbers change.
		/// </summary>
		public const int CTI_CS_NEWCALL = ctilink_xml.CTI_CS_NEWCALL;
		public const int CTI_CS_DIALTONE = ctilink_xml.CTI_CS_DIALTONE;
		public const int CTI_CS_PROGRESS = ctilink_xml.CTI_CS_PROGRESS;
		public const int CTI_CS_BUSY = ctilink_xml.CTI_CS_BUSY;
		public const int CTI_CS_CONNECT = ctilink_xml.CTI_CS_CONNECT;
		public const int CTI_CS_HOLD = ctilink_xml.CTI_CS_HOLD;
		public const int CTI_CS_CONFERENCE = ctilink_xml.CTI_CS_CONFERENCE;
		public const int CTI_CS_ENDCALL = ctilink_xml.CTI_CS_ENDCALL;
		public const int CTI_CS_OFFERING = ctilink_xml.CTI_CS_OFFERING;
	}

	/// <summary>
	/// The type of a call in TCallData.CallType.
	/// </summary>
	public class TCallType
	{
		/// <summary>
		/// As with TCallStatus, TCallData.CallType is compared against these ints with ==.
		/// </summary>
		public const int CTI_CA_UNKNOWN = ctilink_xml.CTI_CA_UNKNOWN;
		public const int CTI_CA_IN_EXTERNAL = ctilink_xml.CTI_CA_IN_EXTERNAL;
		public const int CTI_CA_IN_INTERNAL = ctilink_xml.CTI_CA_IN_INTERNAL;
		public const int CTI_CA_OUT_EXTERNAL = ctilink_xml.CTI_CA_OUT_EXTERNAL;
		public const int CTI_CA_OUT_INTERNAL = ctilink_xml.CTI_CA_OUT_INTERNAL;
		public const int CTI_CA_CONFERENCE = ctilink_xml.CTI_CA_CONFERENCE;
	}

}
