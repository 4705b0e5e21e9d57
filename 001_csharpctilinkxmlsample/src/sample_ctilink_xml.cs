/*
 * Connects as a client to a telephony server that speaks XML over TCP, sends it requests and
 * returns the server's result codes. Each public request method builds a <ctifunctions> request,
 * writes it through SendData, then polls until the receive path has stored a reply with the same
 * function id. A 100 ms timer keeps one asynchronous read outstanding; StreamReceiver decodes each
 * chunk, and LineReceive cuts complete elements out of the buffered text with getNextMessage.
 * Replies set the shared m_CurrentId, m_CurrentResult and m_CurrentCallData, while call-data
 * notifications raise MessageCallData. openSession must run first, since it opens the socket and
 * starts the timer, and closeSession stops both.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using System.Data;
using System.Text;

namespace csharp_ctilink_xml_sample
{
	/// <summary>
	/// Holds one call's fields as read from a calldata element, with any field it cannot read left
	/// at its default.
	/// </summary>
	public class TCallData
	{
		public int Line;
		public int Callid;
		public int CallType;
		public int Status;
		public DateTime Duration;
		public string CallerId;
		public string CallerName;
		public string CalledId;
		public string CalledName;
		public string ConnectedId;
		public string ConnectedName;

		/// <summary>
		/// Reads the children by position, from 0 to 10, not by name, so the server's child order
		/// must match the field order. Each field has its own try, so a missing or non-numeric
		/// child leaves only that field unchanged and the rest are still read. Numeric fields with
		/// empty text are skipped as well.
		/// </summary>
		public void setData(XmlNode nodeCallData)
		{
			try
			{
				if (nodeCallData.ChildNodes[0].InnerText != null && nodeCallData.ChildNodes[0].InnerText != "")
					this.Line = Convert.ToInt32(nodeCallData.ChildNodes[0].InnerText);
			}
			catch
			{
			}
			try
			{
				if (nodeCallData.ChildNodes[1].InnerText != null && nodeCallData.ChildNodes[1].InnerText != "")
					this.Callid = Convert.ToInt32(nodeCallData.ChildNodes[1].InnerText);
			}
			catch
			{
			}
			try
			{
				if (nodeCallData.ChildNodes[2].InnerText != null && nodeCallData.ChildNodes[2].InnerText != "")
					this.CallType = Convert.ToInt32(nodeCallData.ChildNodes[2].InnerText);
			}
			catch
			{
			}
			try
			{
				if (nodeCallData.ChildNodes[3].InnerText != null && nodeCallData.ChildNodes[3].InnerText != "")
					this.Status = Convert.ToInt32(nodeCallData.ChildNodes[3].InnerText);
			}
			catch
			{
			}
			try
			{
				Int32 nSeconds = 0;
				if (nodeCallData.ChildNodes[4].InnerText != null && nodeCallData.ChildNodes[4].InnerText != "")
					nSeconds = Convert.ToInt32(nodeCallData.ChildNodes[4].InnerText);
				// Adds the seconds to the current value rather than replacing it. On a fresh
				// object that value is MinValue, so 75 gives MinValue plus 1 minute 15 seconds,
				// and its time of day reads 00:01:15. Calling setData again on the same object
				// adds to the earlier total.
				this.Duration = this.Duration.AddSeconds(nSeconds);
			}
			catch
			{
			}
			try
			{
				this.CallerId = nodeCallData.ChildNodes[5].InnerText;
			}
			catch
			{
			}
			try
			{
				this.CallerName = nodeCallData.ChildNodes[6].InnerText;
			}
			catch
			{
			}
			try
			{
				this.CalledId = nodeCallData.ChildNodes[7].InnerText;
			}
			catch
			{
			}
			try
			{
				this.CalledName = nodeCallData.ChildNodes[8].InnerText;
			}
			catch
			{
			}
			try
			{
				this.ConnectedId = nodeCallData.ChildNodes[9].InnerText;
			}
			catch
			{
			}
			try
			{
				this.ConnectedName = nodeCallData.ChildNodes[10].InnerText;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Line and Callid start at -1, the type and status at 0, Duration at MinValue and the
		/// texts empty, and each keeps that value for any child setData cannot read.
		/// </summary>
		public TCallData()
		{
			this.Line = -1;
			this.Callid = -1;
			this.CallType = 0;
			this.Status = 0;
			this.Duration = DateTime.MinValue;
			this.CallerId = "";
			this.CallerName = "";
			this.CalledId = "";
			this.CalledName = "";
			this.ConnectedId = "";
			this.ConnectedName = "";
		}
	}

	public class ctilink_xml: System.ComponentModel.Component
	{
		/// <summary>
		/// Result codes returned by the request methods, with 0 for success and negatives for
		/// errors. CTIR_NORESPONSE is also produced here when no reply arrives in time or an
		/// exception is caught.
		/// </summary>
		public const int CTIR_OK = 0;
		public const int CTIR_INTERNALERROR = -1;
		public const int CTIR_UNINITIALIZE = -2;
		public const int CTIR_UNAVAIL = -3;
		public const int CTIR_INVALIDADDRESS = -4;
		public const int CTIR_SESSIONERROR = -5;
		public const int CTIR_OPENLINEERROR = -6;
		public const int CTIR_LINEUNAVAIL = -7;
		public const int CTIR_OPERATIONFAILED = -8;
		public const int CTIR_INVALIDCALLID = -9;
		public const int CTIR_INVALIDACTION = -10;
		public const int CTIR_LINEOCUPPIED = -11;
		public const int CTIR_NODATA = -12;
		public const int CTIR_INVALIDHOST = -13;
		public const int CTIR_NOHOST = -14;
		public const int CTIR_INVALIDUSER = -15;
		public const int CTIR_EXISTSUSER = -16;
		public const int CTIR_INVALIDORIGIN = -17;
		public const int CTIR_NOUSERLINE = -18;
		public const int CTIR_NOLICENSED = -90;
		public const int CTIR_SESSIONLIMIT = -91;
		public const int CTIR_LINESLIMIT = -92;
		public const int CTIR_NORESPONSE = -100;

		public const int CTI_CS_NEWCALL = 1;
		public const int CTI_CS_DIALTONE = 2;
		public const int CTI_CS_PROGRESS = 3;
		public const int CTI_CS_BUSY = 4;
		public const int CTI_CS_CONNECT = 5;
		public const int CTI_CS_HOLD = 6;
		public const int CTI_CS_CONFERENCE = 7;
		public const int CTI_CS_ENDCALL = 8;
		public const int CTI_CS_OFFERING = 9;

		public const int CTI_CA_UNKNOWN = 0;
		public const int CTI_CA_IN_EXTERNAL = 1;
		public const int CTI_CA_IN_INTERNAL = 2;
		public const int CTI_CA_OUT_EXTERNAL = 3;
		public const int CTI_CA_OUT_INTERNAL = 4;
		public const int CTI_CA_CONFERENCE = 5;

		/// <summary>
		/// Function ids sent in the request's &lt;id&gt; element. The wait loops compare them with
		/// m_CurrentId.ToString(), so each must be the plain decimal form of the reply's id: "4"
		/// matches 4, but a form such as "04" would never match.
		/// </summary>
		private const String OPEN_SESSION_ID = "1";
		private const String OPEN_LINE_ID = "2";
		private const String CLOSE_SESSION_ID = "3";
		private const String MAKE_CALL_ID = "4";
		private const String ANSWER_CALL_ID = "5";
		private const String LINE_COUNTCALL_ID = "6";
		private const String GET_CALLDATA_ID = "9";
		private const String LINE_CALLDATA_ID = "10";
		private const String BLIND_TRANSFER_CALL_ID = "11";
		private const String TRANSFER_CALL_ID = "12";
		private const String HOLD_CALL_ID = "13";
		private const String UNHOLD_CALL_ID = "14";
		private const String CONFERENCE_CALL_ID = "15";
		private const String INTRUDE_CALL_ID = "16";
		private const String DROP_CALL_ID = "17";
		private const String CLOSE_LINE_ID = "18";
		private const String SEND_SMS_ID = "100";

		/// <summary>
		/// Text that the msgtype element of a &lt;ctimessage&gt; must equal exactly for its
		/// calldata to be parsed and raised.
		/// </summary>
		private const String MSGTYPE_CALLDATA = "1";
		/// <summary>
		/// One read takes at most this many bytes, and longer messages are joined across reads by
		/// getNextMessage.
		/// </summary>
		private const int READ_BUFFER_SIZE = 4096;

		private string m_HostName;
		private int m_PortNumber;
		private string m_UserName;
		private string m_Password;
		private TcpClient m_Socket;
		private System.Timers.Timer CallBackTimer;
		/// <summary>
		/// Id of the latest reply, written on the receive thread and polled by the request methods,
		/// which set it back to 0 after each wait.
		/// </summary>
		private int m_CurrentId;
		/// <summary>
		/// Result field of the latest reply, set to CTIR_NORESPONSE by SendData before each
		/// request.
		/// </summary>
		private int m_CurrentResult;
		/// <summary>
		/// Call data from the latest reply whose calldata has a nonzero line, handed out and
		/// cleared by lineCallData and getCallData.
		/// </summary>
		private TCallData m_CurrentCallData;
		/// <summary>
		/// Received text not yet cut into a complete message, kept between reads.
		/// </summary>
		private string m_MessagePending;
		private object m_PendingLock = new object();
		/// <summary>
		/// Filled by the single outstanding BeginRead and decoded in StreamReceiver before the next
		/// read may start.
		/// </summary>
		private byte[] readBuffer = new byte[READ_BUFFER_SIZE];
		/// <summary>
		/// 1 while a read is outstanding and 0 otherwise; the timer sets it with CompareExchange
		/// and StreamReceiver clears it.
		/// </summary>
		private int m_Reading;

		/// <summary>
		/// Read by openSession when it connects, so a change takes effect at the next openSession.
		/// </summary>
		[ DescriptionAttribute("Nombre o IP del equipo donde está instalado el servicio cHar CTI Server.") ]
		public string HostName
		{
			get
			{
				return m_HostName;
			}
			set
			{
				m_HostName = value;
			}
		}

		/// <summary>
		/// Read by openSession together with HostName when the TcpClient is created.
		/// </summary>
		[ DescriptionAttribute("Puerto de acceso a la interfaz XML del servicio cHar CTI Server.") ]
		public int PortNumber
		{
			get
			{
				return m_PortNumber;
			}
			set
			{
				m_PortNumber = value;
			}
		}

		/// <summary>
		/// Escaped and sent as the &lt;user&gt; element of the open-session request.
		/// </summary>
		[ DescriptionAttribute("Nombre de usuario para identificarse en el servidor cHar CTI Server.") ]
		public string UserName
		{
			get
			{
				return m_UserName;
			}
			set
			{
				m_UserName = value;
			}
		}

		/// <summary>
		/// Escaped and sent as the &lt;password&gt; element of the open-session request.
		/// </summary>
		[ DescriptionAttribute("Contraseña de usuario para identificarse en el servidor cHar CTI Server.") ]
		public string Password
		{
			get
			{
				return m_Password;
			}
			set
			{
				m_Password = value;
			}
		}

		/// <summary>
		/// The timer is only created here, and a new System.Timers.Timer is not running. Reads
		/// begin once openSession enables it.
		/// </summary>
		public ctilink_xml()
		{
			this.m_HostName = "localhost";
			this.m_PortNumber = 10002;
			this.m_UserName = "user";
			this.m_Password = "password";

			this.m_MessagePending = "";
			this.m_CurrentId = 0;
			this.m_CurrentResult = CTIR_NORESPONSE;
			this.m_CurrentCallData = null;

			this.CallBackTimer = new System.Timers.Timer(100);
			this.CallBackTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.CallBackTimer_Elapsed);
		}

		protected override void Dispose(bool disposing)
		{
			// The timer and the connection of an open session are released with the component.
			if (disposing)
			{
				this.CallBackTimer.Dispose();
				if (m_Socket != null)
				{
					m_Socket.Close();
					m_Socket = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Raised with a new TCallData for each &lt;ctimessage&gt; whose msgtype is "1" and whose
		/// calldata has at least 11 children.
		/// </summary>
		[ DescriptionAttribute("Evento que notifica el cambio de estado de una llamada.") ]
		public event TMessageCallData MessageCallData;

		/// <summary>
		/// SecurityElement.Escape turns &lt;, &gt;, &amp;, quotes and apostrophes into entities, so
		/// "a&amp;b" is sent as "a&amp;amp;b" and caller text cannot change the request's
		/// structure. A null value comes back as null and is concatenated as empty text.
		/// </summary>
		private static string EscapeXml(string p_Value)
		{
			return System.Security.SecurityElement.Escape(p_Value);
		}

		/// <summary>
		/// Writes a request under a lock on the network stream, the same object StreamReceiver
		/// locks around EndRead. The writer is flushed but not disposed, since disposing it would
		/// close the network stream. With no socket nothing is sent, so the caller waits the full
		/// poll and gets CTIR_NORESPONSE.
		/// </summary>
		private void SendData(string Data)
		{
			// Only a reply sets the result, so a request answered by none returns CTIR_NORESPONSE.
			this.m_CurrentResult = CTIR_NORESPONSE;
			if (this.m_Socket != null)
			{
				StreamWriter writer;

				lock (m_Socket.GetStream())
				{
          try
          {
					  writer = new StreamWriter(m_Socket.GetStream());
					  writer.Write(Data);
					  writer.Flush();
          }
          finally
          {
          }
        }
			}
		}
 
	  /// <summary>
	  /// BeginRead callback, run on a thread-pool thread. It ends the read, decodes the bytes and
	  /// passes them to LineReceive, so message parsing and the MessageCallData event run on this
	  /// thread.
	  /// </summary>
	  private void StreamReceiver(IAsyncResult ar)
	  {
		  int nRet;
      try
      {
        if (m_Socket != null)
        {
        lock (m_Socket.GetStream())
        {
          try
          {
					  // The read is ended on the stream that began it, which is an earlier socket's
					  // when the session was opened again.
					  nRet = ((NetworkStream)ar.AsyncState).EndRead(ar);
          }
          finally
          {
          }
        }
				// A count of 0 means the remote side closed the connection, and nothing is parsed.
				if (nRet > 0)
				{
					// All nRet bytes of the read are decoded. The text is decoded as ASCII, so any
					// byte above 127 turns into '?'.
					LineReceive(Encoding.ASCII.GetString(readBuffer, 0, nRet));
				}
			}
		  }
      catch {}
      finally
      {
        // The chunk is handled, so the timer may start the next read. Errors are swallowed.
        m_Reading = 0;
      }
	  }
 
    /// <summary>
    /// Appends the new text to the pending buffer and returns the first complete
    /// &lt;ctifunctions&gt; or &lt;ctimessage&gt; element, removing it and anything before it from
    /// the buffer. It returns "" when no complete element is present yet. p_Data is cleared so that
    /// further calls in LineReceive's loop only drain what is already buffered.
    /// </summary>
    private string getNextMessage(ref string p_Data)
    {
      string nxtMessage = "";
 
      // The lock is taken on an object of its own, as the pending string is replaced inside the
      // block.
      lock (m_PendingLock)
	  {
        m_MessagePending = m_MessagePending + p_Data;
        p_Data = "";
        
        int nIndxCtifunctions = m_MessagePending.IndexOf("<ctifunctions>");
        int nIndxCtifunctionsEnd = m_MessagePending.IndexOf("</ctifunctions>");
        int nSizeCtifunctionsEnd = "</ctifunctions>".Length;
 
        int nIndxCtimessage = m_MessagePending.IndexOf("<ctimessage>");
        int nIndxCtimessageEnd = m_MessagePending.IndexOf("</ctimessage>");
        int nSizeCtimessageEnd = "</ctimessage>".Length;
 
        // When both start tags are present, the element that starts first is taken, so messages
        // come out in the order they arrived.
        if((nIndxCtifunctions >= 0) && (nIndxCtimessage >= 0))
        {
          if(nIndxCtifunctions > nIndxCtimessage)
          {
            // The element is cut only once its end tag lies after its start tag; otherwise "" is
            // returned and the text waits for the next read.
            if(nIndxCtimessage < nIndxCtimessageEnd)
            {
              // The length runs from the start tag to the end of the closing tag: a start at 0 and
              // an end tag at 20 give 20 + 13 - 0 = 33 characters.
              nxtMessage = m_MessagePending.Substring(nIndxCtimessage,nIndxCtimessageEnd+nSizeCtimessageEnd-nIndxCtimessage);
              m_MessagePending = m_MessagePending.Substring(nIndxCtimessageEnd+nSizeCtimessageEnd);
            }
          }
          else
          {
            if(nIndxCtifunctions < nIndxCtifunctionsEnd)
            {
              nxtMessage = m_MessagePending.Substring(nIndxCtifunctions,nIndxCtifunctionsEnd+nSizeCtifunctionsEnd-nIndxCtifunctions);
              m_MessagePending = m_MessagePending.Substring(nIndxCtifunctionsEnd+nSizeCtifunctionsEnd);
            }
          }
        }
        else
        {
          if(nIndxCtimessage >= 0)
          {
            if(nIndxCtimessage < nIndxCtimessageEnd)
            {
              nxtMessage = m_MessagePending.Substring(nIndxCtimessage,nIndxCtimessageEnd+nSizeCtimessageEnd-nIndxCtimessage);
              m_MessagePending = m_MessagePending.Substring(nIndxCtimessageEnd+nSizeCtimessageEnd);
            }
          }
          else if(nIndxCtifunctions >= 0)
          {
            if(nIndxCtifunctions < nIndxCtifunctionsEnd)
            {
              nxtMessage = m_MessagePending.Substring(nIndxCtifunctions,nIndxCtifunctionsEnd+nSizeCtifunctionsEnd-nIndxCtifunctions);
              m_MessagePending = m_MessagePending.Substring(nIndxCtifunctionsEnd+nSizeCtifunctionsEnd);
            }
          }
        }
      }
      return nxtMessage;
	  }

	  /// <summary>
	  /// Drains every complete message from the buffered text, feeding replies into the shared
	  /// reply fields and turning notifications into MessageCallData events. Any exception, such as
	  /// malformed XML, ends the loop for this chunk, and the text left in the buffer waits for the
	  /// next read.
	  /// </summary>
	  private void LineReceive(string p_Data)
	  {
      string nxtMessage = "";
      try
      {
        do
        {
          nxtMessage = getNextMessage(ref p_Data);
          if(nxtMessage != "")
          {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs named in the received XML are not
            // fetched.
            doc.XmlResolver = null;
            doc.InnerXml = nxtMessage;

            XmlElement  root = doc.DocumentElement;
            // A reply is read as <ctifunctions><return> followed by id, result and calldata, each
            // found as the next sibling, so the server's element order matters.
            if(root.Name == "ctifunctions" && root.HasChildNodes)
		        {
              XmlNode node = root.FirstChild;
              if(node != null && node.Name == "return" && node.HasChildNodes)
              {
                XmlNode res = node.FirstChild;
                if(res != null && res.Name == "id")
                {
                  try
                  {
					          if(res.InnerText != null && res.InnerText != "")
					            m_CurrentId = Convert.ToInt32(res.InnerText);
                  }
                  catch {}
                }
                res = res.NextSibling;
                if(res != null && res.Name == "result")
                {
                  try
                  {
					          if(res.InnerText != null && res.InnerText != "")
					            m_CurrentResult = Convert.ToInt32(res.InnerText);
                  }
                  catch {}
                }
                res = res.NextSibling;
                // At least 11 children are required so that every indexed read in setData has an
                // element to read.
                if(res != null && res.Name == "calldata" && res.HasChildNodes && res.ChildNodes.Count >= 11)
                {
					        int nCallLine = 0;
                  try
                  {
					          if(res.ChildNodes[0].InnerText != null && res.ChildNodes[0].InnerText != "")
					            nCallLine = Convert.ToInt32(res.ChildNodes[0].InnerText);
                  }
                  catch {}
					        // A calldata whose line is 0 or unreadable does not replace
					        // m_CurrentCallData.
					        if(nCallLine != 0)
					        {
                    m_CurrentCallData = new TCallData();
						        m_CurrentCallData.setData(res);
					        }
                }
              }
            }
            else if(root.Name == "ctimessage" && root.HasChildNodes)
            {
              XmlNode node = root.FirstChild;
              if(node != null && node.Name == "message" && node.HasChildNodes)
              {
                XmlNode msgtype = node.FirstChild;
                // The type is compared as exact text with MSGTYPE_CALLDATA, so other message types
                // are skipped.
                if(msgtype != null && msgtype.Name == "msgtype" && msgtype.InnerText == MSGTYPE_CALLDATA)
                {
                  msgtype = msgtype.NextSibling;
                  if(msgtype != null && msgtype.Name == "calldata" && msgtype.HasChildNodes && msgtype.ChildNodes.Count >= 11)
                  {
                    TCallData callData = new TCallData();
					          callData.setData(msgtype);
					          // MessageCallData is raised on the socket callback thread, not the
					          // UI thread, so Windows Forms handlers must marshal back to the UI
					          // thread themselves. If no handler is attached the message is passed
					          // over and the loop goes on.
					          TMessageCallData handler = MessageCallData;
					          if (handler != null)
					            lock (handler)
					            {
						            handler(callData);
					            }
                  }
                }
              }
            }
          }
				  
		    } while(nxtMessage != "");
      }
      catch {}
 	  }
 
	  [ DescriptionAttribute(".") ]
	  public int openSession()
	  {
      // Replaces any existing connection, connects, sends the credentials and waits for the
      // open-session reply. Its result code is returned, or CTIR_NORESPONSE when the connection or
      // the send throws.
      try
      {
        // The timer is enabled before connecting so that reads run while the reply is polled for.
        // On an exception it stays enabled, and its ticks do nothing while m_Socket is null.
        this.CallBackTimer.Enabled = true;
        if (m_Socket != null)
        {
					m_Socket.GetStream().Flush();
					m_Socket.GetStream().Close();
					m_Socket.Close();
					m_Socket = null;
        }
				m_Socket = new TcpClient(HostName, PortNumber);
				// With lingering off, closing the socket returns at once instead of waiting for
				// unsent data.
				m_Socket.LingerState = new LingerOption(false, 0);

        // ctimode is added as the character '0', which concatenation turns into the text "0".
        string Message = "<ctifunctions><function><id>" + OPEN_SESSION_ID + "</id><params><user>" + EscapeXml(this.UserName) + "</user><password>" + EscapeXml(this.Password) + "</password><ctimode>" + '0' + "</ctimode></params></function></ctifunctions>";
		    SendData(Message);

        // Polls every 100 ms, up to 50 times, so it waits about 5 seconds for a reply with this
        // function's id. If none arrives, m_CurrentResult still holds CTIR_NORESPONSE, which
        // SendData set.
        for(int nCount = 0; (m_CurrentId.ToString() != OPEN_SESSION_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        // Resetting the id keeps this reply from ending the wait of the next request.
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
   }

	  /// <summary>
	  /// Stops the timer, sends the close request and closes the socket without waiting for a
	  /// reply. It returns CTIR_OK whenever no exception occurs, whatever the server answers.
	  /// </summary>
	  [ DescriptionAttribute(".") ]
	  public int closeSession()
	  {
      try
      {
		    // The timer is stopped first so that no new read starts on the socket about to be
		    // closed.
		    this.CallBackTimer.Enabled = false;
        string Message = "<ctifunctions><function><id>" + CLOSE_SESSION_ID + "</id></function></ctifunctions>";
		    SendData(Message);

        if (m_Socket != null)
        {
					m_Socket.GetStream().Flush();
					m_Socket.GetStream().Close();
					m_Socket.Close();
					m_Socket = null;
        }
        return CTIR_OK;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
   }

	  /// <summary>
	  /// Asks the server to open the given line and returns the reply's result code. Like each
	  /// request method below, it sends, waits up to about 5 seconds for the matching id and then
	  /// resets m_CurrentId.
	  /// </summary>
	  [ DescriptionAttribute(".") ]
	  public int openLine(string p_line)
	  {
      try
      {
        string Message = "<ctifunctions><function><id>" + OPEN_LINE_ID + "</id><params><line>" + EscapeXml(p_line) + "</line></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != OPEN_LINE_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
   }

	  /// <summary>
	  /// Closes the given line, with the same send, wait and reset steps as openLine.
	  /// </summary>
	  [ DescriptionAttribute(".") ]
	  public int closeLine(string p_line)
	  {
      try
      {
        string Message = "<ctifunctions><function><id>" + CLOSE_LINE_ID + "</id><params><line>" + EscapeXml(p_line) + "</line></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != CLOSE_LINE_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
   }

	  /// <summary>
	  /// Asks for a call from the given line to the escaped called number, and returns only the
	  /// result code.
	  /// </summary>
	  [ DescriptionAttribute(".") ]
	  public int makeCall(string p_line, string p_called)
	  {
      try
      {
        string Message = "<ctifunctions><function><id>" + MAKE_CALL_ID + "</id><params><line>" + EscapeXml(p_line) + "</line><called>" + EscapeXml(p_called) + "</called></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != MAKE_CALL_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
	  }

    /// <summary>
    /// Identifies the call by its numeric id, written in decimal.
    /// </summary>
    [ DescriptionAttribute(".") ]
    public int dropCall(int p_callid)
    {
      try
      {
        string Message = "<ctifunctions><function><id>" + DROP_CALL_ID + "</id><params><callid>" + p_callid.ToString() + "</callid></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != DROP_CALL_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
    }

	  /// <summary>
	  /// The int is concatenated directly, which gives the same decimal text as ToString.
	  /// </summary>
	  [ DescriptionAttribute(".") ]
	  public int answerCall(int p_callid)
	  {
      try
      {
        string Message = "<ctifunctions><function><id>" + ANSWER_CALL_ID + "</id><params><callid>" + p_callid + "</callid></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != ANSWER_CALL_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
     }
      catch
      {
        return CTIR_NORESPONSE;
      }
	  }

    /// <summary>
    /// Puts the call with the given id on hold and returns the reply's result code.
    /// </summary>
    [ DescriptionAttribute(".") ]
    public int holdCall(int p_callid)
    {
      try
      {
        string Message = "<ctifunctions><function><id>" + HOLD_CALL_ID + "</id><params><callid>" + p_callid.ToString() + "</callid></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != HOLD_CALL_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
    }

    /// <summary>
    /// Takes the call with the given id off hold and returns the reply's result code.
    /// </summary>
    [ DescriptionAttribute(".") ]
    public int unholdCall(int p_callid)
    {
      try
      {
        string Message = "<ctifunctions><function><id>" + UNHOLD_CALL_ID + "</id><params><callid>" + p_callid.ToString() + "</callid></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != UNHOLD_CALL_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
    }

    /// <summary>
    /// Sends both the call id and the escaped target number in one request.
    /// </summary>
    [ DescriptionAttribute(".") ]
    public int blindTransferCall(int p_callid, string p_called)
    {
      try
      {
        string Message = "<ctifunctions><function><id>" + BLIND_TRANSFER_CALL_ID + "</id><params><callid>" + p_callid.ToString() + "</callid><called>" + EscapeXml(p_called) + "</called></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != BLIND_TRANSFER_CALL_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
    }

    /// <summary>
    /// Sends only the call id and returns the reply's result code.
    /// </summary>
    [ DescriptionAttribute(".") ]
    public int intrudeCall(int p_callid)
    {
      try
      {
        string Message = "<ctifunctions><function><id>" + INTRUDE_CALL_ID + "</id><params><callid>" + p_callid.ToString() + "</callid></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != INTRUDE_CALL_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
    }

	  /// <summary>
	  /// Takes a line rather than a call id, and its &lt;params&gt; holds only that line.
	  /// </summary>
	  [ DescriptionAttribute(".") ]
	  public int transferCall(string p_line)
	  {
      try
      {
        string Message =
          "<ctifunctions><function><id>" + TRANSFER_CALL_ID + "</id><params><line>" + EscapeXml(p_line) + "</line></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != TRANSFER_CALL_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
	  }
 
	  /// <summary>
	  /// Like transferCall, this takes a line rather than a call id and sends only that line.
	  /// </summary>
	  [ DescriptionAttribute(".") ]
	  public int conferenceCall(string p_line)
	  {
      try
      {
        string Message =
          "<ctifunctions><function><id>" + CONFERENCE_CALL_ID + "</id><params><line>" + EscapeXml(p_line) + "</line></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != CONFERENCE_CALL_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
	  }

	  /// <summary>
	  /// The only value returned is the reply's result field, so any count must come back in that
	  /// field.
	  /// </summary>
	  [ DescriptionAttribute(".") ]
	  public int lineCallCount(string p_line)
	  {
      try
      {
        string Message = "<ctifunctions><function><id>" + LINE_COUNTCALL_ID + "</id><params><line>" + EscapeXml(p_line) + "</line></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != LINE_COUNTCALL_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
   }

	  /// <summary>
	  /// Requests the call at position p_order on the line. p_calldata receives whatever call data
	  /// the latest reply stored, or null if none was stored, and the stored data is then cleared.
	  /// </summary>
	  [ DescriptionAttribute(".") ]
	  public int lineCallData(
		  string p_line, int p_order, ref TCallData p_calldata)
	  {
      try
      {
        string Message =
		      "<ctifunctions><function><id>" + LINE_CALLDATA_ID + 
              "</id><params><line>" + EscapeXml(p_line) + 
              "</line><callorder>" + p_order.ToString() + 
              "</callorder></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != LINE_CALLDATA_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
		    // Handing the object over and clearing the field keeps later requests from returning
		    // the same call data.
		    p_calldata = m_CurrentCallData;
		    m_CurrentCallData = null;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
	  }
 
    /// <summary>
    /// Same hand-over as lineCallData, with the call chosen by its id.
    /// </summary>
    [ DescriptionAttribute(".") ]
    public int getCallData(int p_callid, ref TCallData p_calldata)
    {
      try
      {
        string Message = "<ctifunctions><function><id>" + GET_CALLDATA_ID + "</id><params><callid>" + p_callid.ToString() + "</callid></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != GET_CALLDATA_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
		    p_calldata = m_CurrentCallData;
		    m_CurrentCallData = null;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
    }

    /// <summary>
    /// The address is sent in the same &lt;called&gt; element the call functions use, and the text
    /// is escaped.
    /// </summary>
    [ DescriptionAttribute(".") ]
    public int sendSMS(string p_address, string p_text)
    {
      try
      {
        string Message =
	        "<ctifunctions><function><id>" + SEND_SMS_ID + "</id><params><called>" + EscapeXml(p_address) + 
          "</called><text>" + EscapeXml(p_text) + "</text></params></function></ctifunctions>";
		    SendData(Message);

        for(int nCount = 0; (m_CurrentId.ToString() != SEND_SMS_ID) && (nCount < 50); nCount++)
            Thread.Sleep(100);
  
        m_CurrentId = 0;
        return m_CurrentResult;
      }
      catch
      {
        return CTIR_NORESPONSE;
      }
    }

    /// <summary>
    /// Runs every 100 ms while the session is open and starts a BeginRead when no read is
    /// outstanding, so that each chunk is handled whole and in the order it arrived.
    /// </summary>
    private void CallBackTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
	  {
		  // System.Timers ticks can run at the same time on pool threads. CompareExchange sets the
		  // flag only when it is 0, so only one tick starts a read and each chunk is handled
		  // before the next read begins.
		  if (m_Socket != null && Interlocked.CompareExchange(ref m_Reading, 1, 0) == 0)
		  {
			  try
			  {
					// The stream is passed as state so that StreamReceiver ends the read on the
					// same stream that began it.
					m_Socket.GetStream().BeginRead(readBuffer, 0, READ_BUFFER_SIZE, new AsyncCallback(this.StreamReceiver), m_Socket.GetStream());
			  }
			  catch
			  {
				  // If BeginRead throws, the flag is cleared so that the next tick tries again.
				  m_Reading = 0;
			  }
		  }
	  }

    /// <summary>
    /// Appends a timestamped line, encoded as ASCII, to ctilink_xml.log in the current directory;
    /// FileMode.Append creates the file if it does not exist.
    /// </summary>
    public static void WriteLog(string sMessage)
    {
		  string sFormatMessage = "\r\n " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " --> " + sMessage;
		  FileStream flShared = File.Open("ctilink_xml.log",FileMode.Append);
		  flShared.Write(System.Text.Encoding.ASCII.GetBytes(sFormatMessage), 0, System.Text.Encoding.ASCII.GetByteCount(sFormatMessage));
		  flShared.Close();
    }
  }
}
