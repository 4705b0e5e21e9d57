/*
 * Starts the application by running a TSampleForm as the main window of the Windows Forms message
 * loop, on an STA thread.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using SampleForm.Units;

namespace delphinet_ctilink_ocx_sample.Units
{
	public sealed class delphinet_ctilink_ocx_sample
	{
		[STAThread]
		public static void Main()
		{
			Application.Run(new SampleForm.TSampleForm());

		}

	}
}
