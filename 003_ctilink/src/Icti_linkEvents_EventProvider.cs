/*
 * Connects .NET delegates to a COM component's connection-point events. The first subscription
 * looks up the connection point. Each added handler gets its own sink helper, which is advised to
 * the component, and the helper keeps the returned cookie. Removing a handler finds the first
 * helper holding an equal delegate and unadvises that cookie. When the last helper goes, the
 * connection point is released and the state is cleared, so the next add starts over. Dispose or
 * the finalizer unadvises whatever helpers remain.
 */
namespace ctilink
{


#pragma warning disable 1591

    internal sealed class Icti_linkEvents_EventProvider : Icti_linkEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor; only Init reads it, to look up the connection point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one helper per advised handler, which keeps each sink referenced and lets the
        /// remove methods find its cookie.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until the first add and again after the last removal; the add methods test it to
        /// decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the events interface given by the GUID and starts an
        /// empty helper list; it must run before any Advise.
        /// </summary>
        private void Init()
        {
            System.Guid eventsInterfaceId = new System.Guid(new byte[] { 
                    0x3b, 0xa7, 0xdb, 0x5a, 0xf2, 0x66, 0x94, 0x43, 0xb9, 0xdb, 
                    0xc3, 0x5b, 0x74, 0x02, 0x4f, 0x8e });
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        #region Icti_linkEvents_Event Member

        public void add_sessionmessage(Icti_linkEvents_sessionmessageEventHandler handler)
        {
            // Locking the instance keeps the connection point and helper list changing together
            // across add, remove and Cleanup.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                Icti_linkEvents_SinkHelper helper = new Icti_linkEvents_SinkHelper();
                int cookie;
                // Advise makes the component call this helper; the cookie it returns is the only
                // way to Unadvise this subscription later.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only one delegate is set per helper, so this helper ignores callmessage events.
                helper.m_sessionmessageDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_sessionmessage(Icti_linkEvents_sessionmessageEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int index, count;
                Icti_linkEvents_SinkHelper helper;
                // The list is null before the first subscription and after the last removal, so
                // there is nothing to remove then.
                count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                // Only the first matching helper is removed: a handler added twice has two helpers
                // and needs two removes.
                for (index = 0; index < count; index++)
                {
                    helper = (Icti_linkEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    // The null check skips helpers that were created for the other event.
                    if (helper.m_sessionmessageDelegate != null
                     && helper.m_sessionmessageDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Count was read before RemoveAt, so 1 means the list is now empty;
                        // nulling both fields makes the next add call Init again.
                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_callmessage(Icti_linkEvents_callmessageEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();

                Icti_linkEvents_SinkHelper helper = new Icti_linkEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_callmessageDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_callmessage(Icti_linkEvents_callmessageEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int index, count;
                Icti_linkEvents_SinkHelper helper;
                count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (index = 0; index < count; index++)
                {
                    helper = (Icti_linkEvents_SinkHelper)(m_aEventSinkHelpers[index]);
                    // Helpers made for sessionmessage have a null call delegate and are passed
                    // over here.
                    if (helper.m_callmessageDelegate != null
                     && helper.m_callmessageDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        /// <summary>
        /// Stores the container only; no COM call happens until the first handler is added.
        /// </summary>
        public Icti_linkEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Unadvises each helper's cookie and releases the connection point, if one is open.
        /// </summary>
        private void Cleanup()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    // Each remaining helper is unadvised by its own cookie before the connection
                    // point is released.
                    foreach (Icti_linkEvents_SinkHelper helper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs Cleanup when the object is collected without Dispose having been called.
        /// </summary>
        ~Icti_linkEvents_EventProvider()
        {
            Cleanup();
        }

        public void Dispose()
        {
            Cleanup();
            // Stops the finalizer from running Cleanup a second time after Dispose.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// One advised sink: calls the delegate it was given when the component raises that event.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class Icti_linkEvents_SinkHelper : Icti_linkEvents
    {
        public Icti_linkEvents_sessionmessageEventHandler m_sessionmessageDelegate;
        public Icti_linkEvents_callmessageEventHandler m_callmessageDelegate;
        /// <summary>
        /// Set by the provider from Advise after construction; the remove methods and Cleanup pass
        /// it back to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the component; passes id and tag to the stored delegate, or does nothing when
        /// none is set.
        /// </summary>
        public void sessionmessage(int id, int tag)
        {
            if (m_sessionmessageDelegate != null)
                m_sessionmessageDelegate(id, tag);
        }

        /// <summary>
        /// Passes callid and status through in the same way, for helpers created by
        /// add_callmessage.
        /// </summary>
        public void callmessage(int callid, int status)
        {
            if (m_callmessageDelegate != null)
                m_callmessageDelegate(callid, status);
        }
    }

#pragma warning restore 1591
}
