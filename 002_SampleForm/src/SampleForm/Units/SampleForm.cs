/*
 * Turns integer codes into display strings for four groups: operation result codes, call states,
 * call types and message types. Each method looks the number up in its own switch and returns a
 * symbolic name followed by the number in parentheses. The methods share no state and can be
 * called in any order. The static constructor calls Initialize, which does nothing.
 */
using Borland.Delphi;

namespace SampleForm.Units
{
	public sealed class SampleForm
	{
		static SampleForm()
		{
			Initialize();
		}

		/// <summary>
		/// Positive codes skip the lookup and return "= n" directly, so 7 gives "= 7". Zero and
		/// negative codes are looked up by name, so -3 gives "= CTIR_UNAVAIL (-3)".
		/// </summary>
		internal static string result_string(int p_resultCode)
		{
			string Result;
			string s;
			if (p_resultCode > 0)
			{
				Result = "= " + p_resultCode.ToString();
			}
			else
			{
				switch (p_resultCode)
				{
					case 0:
					{
						s = "CTIR_OK";
						break;
					}

					case (-1):
					{
						s = "CTIR_INTERNALERROR";
						break;
					}

					case (-2):
					{
						s = "CTIR_UNINITIALIZE";
						break;
					}

					case (-3):
					{
						s = "CTIR_UNAVAIL";
						break;
					}

					case (-4):
					{
						s = "CTIR_INVALIDADDRESS";
						break;
					}

					case (-5):
					{
						s = "CTIR_SESSIONERROR";
						break;
					}

					case (-6):
					{
						s = "CTIR_OPENLINEERROR";
						break;
					}

					case (-7):
					{
						s = "CTIR_LINEUNAVAIL";
						break;
					}

					case (-8):
					{
						s = "CTIR_OPERATIONFAILED";
						break;
					}

					case (-9):
					{
						s = "CTIR_INVALIDCALLID";
						break;
					}

					case (-10):
					{
						s = "CTIR_INVALIDACTION";
						break;
					}

					case (-11):
					{
						s = "CTIR_LINEOCUPPIED";
						break;
					}

					case (-12):
					{
						s = "CTIR_NODATA";
						break;
					}

					case (-13):
					{
						s = "CTIR_INVALIDHOST";
						break;
					}

					case (-14):
					{
						s = "CTIR_NOHOST";
						break;
					}

					case (-15):
					{
						s = "CTIR_INVALIDUSER";
						break;
					}

					case (-16):
					{
						s = "CTIR_EXISTSUSER";
						break;
					}

					case (-17):
					{
						s = "CTIR_INVALIDORIGIN";
						break;
					}

					case (-18):
					{
						s = "CTIR_NOUSERLINE";
						break;
					}

					case (-90):
					{
						s = "CTIR_NOLICENSED";
						break;
					}

					case (-91):
					{
						s = "CTIR_SESSIONLIMIT";
						break;
					}

					case (-92):
					{
						s = "CTIR_LINESLIMIT";
						break;
					}

					case (-100):
					{
						s = "CTIR_NORESPONSE";
						break;
					}

					// Unlisted codes such as -50 leave the name empty. The result is then "=
					// (-50)", with two spaces.
					default:
					{
						s = "";
						break;
					}

				}
				Result = "= " + s + " (" + p_resultCode.ToString() + ")";
			}

			return Result;

		}

		/// <summary>
		/// Builds a call-state label from the state number. For example, 5 gives "CTI_CS_CONNECT
		/// (5)".
		/// </summary>
		internal static string status_string(int p_status)
		{
			string Result;
			string s;
			// The switch below has no default branch, so s must be assigned here. Otherwise C#
			// rejects its use after the switch, and unlisted values such as 0 would not give just
			// " (0)".
			s = "";
			switch (p_status)
			{
				case 1:
				{
					s = "CTI_CS_NEWCALL";
					break;
				}

				case 2:
				{
					s = "CTI_CS_DIALTONE";
					break;
				}

				case 3:
				{
					s = "CTI_CS_PROGRESS";
					break;
				}

				case 4:
				{
					s = "CTI_CS_BUSY";
					break;
				}

				case 5:
				{
					s = "CTI_CS_CONNECT";
					break;
				}

				case 6:
				{
					s = "CTI_CS_HOLD";
					break;
				}

				case 7:
				{
					s = "CTI_CS_CONFERENCE";
					break;
				}

				case 8:
				{
					s = "CTI_CS_ENDCALL";
					break;
				}

				case 9:
				{
					s = "CTI_CS_OFFERING";
					break;
				}
			}
			Result = s + " (" + p_status.ToString() + ")";

			return Result;

		}

		/// <summary>
		/// Works the same way as status_string, but for call types. For example, 3 gives
		/// "CTI_CA_OUT_EXTERNAL (3)" and 6 gives " (6)".
		/// </summary>
		internal static string calltype_string(int p_calltype)
		{
			string Result;
			string s;
			s = "";
			switch (p_calltype)
			{
				case 0:
				{
					s = "CTI_CA_UNKNOWN";
					break;
				}

				case 1:
				{
					s = "CTI_CA_IN_EXTERNAL";
					break;
				}

				case 2:
				{
					s = "CTI_CA_IN_INTERNAL";
					break;
				}

				case 3:
				{
					s = "CTI_CA_OUT_EXTERNAL";
					break;
				}

				case 4:
				{
					s = "CTI_CA_OUT_INTERNAL";
					break;
				}

				case 5:
				{
					s = "CTI_CA_CONFERENCE";
					break;
				}
			}
			Result = s + " (" + p_calltype.ToString() + ")";

			return Result;

		}

		/// <summary>
		/// Works the same way for message types. Values outside 1 to 3 give only " (n)", so 4 gives
		/// " (4)".
		/// </summary>
		internal static string messagetype_string(int p_messagetypeCode)
		{
			string Result;
			string s;
			s = "";
			switch (p_messagetypeCode)
			{
				case 1:
				{
					s = "CTI_MT_CALLDATA";
					break;
				}

				case 2:
				{
					s = "CTI_MT_NEWCALL";
					break;
				}

				case 3:
				{
					s = "CTI_MT_ENDCALL";
					break;
				}
			}
			Result = s + " (" + p_messagetypeCode.ToString() + ")";

			return Result;

		}

		/// <summary>
		/// The static constructor runs this once, before the class is first used.
		/// </summary>
		public static void Initialize()
		{

		}

		private static class UnitVariables
		{
			private static TSampleForm TSampleForm;
		}

	}
}
