using System.Windows.Forms;

using csharp_ctilink_xml_sample;

namespace csharp_ctilink_xml_sample
{
	/// <summary>
	/// Callback signature for delivering one call's data to a handler.
	/// </summary>
	public delegate void TMessageCallData(TCallData p_calldata);

}
