/*
 * Connects .NET delegates to three COM event interfaces through connection points, with one sink
 * helper and one event provider per interface. Each add_ method takes the provider's monitor. On
 * first use it asks the container for the interface's connection point and creates the sink list.
 * It then advises a fresh sink that carries only that one handler and records the cookie COM
 * returns. Each remove_ method unadvises and drops the first sink whose matching delegate equals
 * the handler; if that was the last sink, it releases the connection point and clears both fields
 * so the next add starts over through Init.
 */
namespace USBMGRLib
{

  /// <summary>
  /// Implements the event interface so the COM source can call into .NET. ClassInterfaceType.None
  /// exposes only the implemented interface and no generated class interface, and FHidden keeps the
  /// type out of type library browsers.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class _IUSBDeviceMgrEvents_SinkHelper : _IUSBDeviceMgrEvents
  {      
    /// <summary>
    /// Each provider add_ method fills only one of these two slots per sink, so the other stays
    /// null and this sink ignores that event.
    /// </summary>
    public _IUSBDeviceMgrEvents_DeviceConnectedEventHandler m_DeviceConnectedDelegate;
      
    public _IUSBDeviceMgrEvents_DeviceRemovedEventHandler m_DeviceRemovedDelegate;
      
    /// <summary>
    /// Token returned by IConnectionPoint.Advise for this sink; the provider's remove_ methods pass
    /// it to Unadvise to detach exactly this sink and no other.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Called by the COM source for every advised sink. When no DeviceConnected handler is stored,
    /// which is the case for sinks created by add_DeviceRemoved, the call returns without doing
    /// anything.
    /// </summary>
    public void DeviceConnected(IUSBDevice device)
    {
      
      if (this.m_DeviceConnectedDelegate != null)
      {
        this.m_DeviceConnectedDelegate(device);
        return;
      }
      
    }

    /// <summary>
    /// Mirrors DeviceConnected: it forwards the device only when this sink was created for the
    /// removal event, and otherwise does nothing.
    /// </summary>
    public void DeviceRemoved(IUSBDevice device)
    {
      
      if (this.m_DeviceRemovedDelegate != null)
      {
        this.m_DeviceRemovedDelegate(device);
        return;
      }
      
    }

    /// <summary>
    /// Internal, so only code in this assembly, such as the provider, builds sinks. The explicit
    /// zero and null values are the same defaults a new object already has.
    /// </summary>
    internal _IUSBDeviceMgrEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_DeviceConnectedDelegate = null;
      this.m_DeviceRemovedDelegate = null;
    }
  }

  internal sealed partial class _IUSBDeviceMgrEvents_EventProvider : _IUSBDeviceMgrEvents_Event, System.IDisposable
  {
      
    /// <summary>
    /// Cast once in the constructor; if the passed object does not implement
    /// IConnectionPointContainer, the cast throws InvalidCastException and the provider is never
    /// built.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
      
    /// <summary>
    /// Holds one entry per successful add_ call, in the order added. It is null before the first
    /// add and again after the last sink is removed.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
      
    /// <summary>
    /// Null means either not yet set up or fully torn down. The add_ methods test this field to
    /// decide whether Init must run first.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Looks up the connection point keyed by the event interface's GUID and starts a new, empty
    /// sink list. Callers hold the monitor, so the two fields are set together. If the source does
    /// not support the interface, FindConnectionPoint throws, and both fields keep their previous
    /// values.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
      System.Guid g = typeof(_IUSBDeviceMgrEvents).GUID;
      this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out connectionPoint);
      this.m_ConnectionPoint = connectionPoint;
      this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Locks on the provider instance itself, so adds and removes for both events never interleave
    /// while they change the shared list and connection point.
    /// </summary>
    public void add_DeviceConnected(_IUSBDeviceMgrEvents_DeviceConnectedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        // Lazy setup: the first add, or the first add after everything was removed, opens the
        // connection point.
        if (this.m_ConnectionPoint == null)
          this.Init();
        // A new sink is made per handler, so adding the same handler twice advises two sinks, and
        // the handler then runs twice per event.
        _IUSBDeviceMgrEvents_SinkHelper sinkHelper = new _IUSBDeviceMgrEvents_SinkHelper();
        int cookie = 0;
        // If Advise throws, the sink is never added to the list and no delegate is stored; the
        // finally block still releases the lock.
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_DeviceConnectedDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Takes the same lock as add_, so the count read below stays valid for the whole search.
    /// </summary>
    public void remove_DeviceConnected(_IUSBDeviceMgrEvents_DeviceConnectedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        // A null list means nothing was ever added or every sink is already gone, so the call
        // changes nothing.
        if (this.m_aEventSinkHelpers != null)
        {
          // The count is read once, before any removal. Both the loop bound and the last-sink test
          // below rely on this snapshot.
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IUSBDeviceMgrEvents_SinkHelper sinkHelper = (_IUSBDeviceMgrEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              // Delegate.Equals compares target and method, so a newly built delegate for the same
              // method on the same object still matches. Sinks that hold only the removal delegate
              // fail the null test and are skipped.
              if (sinkHelper.m_DeviceConnectedDelegate != null && sinkHelper.m_DeviceConnectedDelegate.Equals(h))
              {
                // Only this first match is removed; a handler added twice needs two remove calls.
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // A count of 1 or less means this was the only sink. For example, with sinks [A,
                // B], removing B sees count 2 and keeps the connection point; removing A
                // afterwards sees count 1 and tears everything down.
                if (count <= 1)
                {
                  // Releases the runtime callable wrapper's reference to the connection point.
                  // Nulling both fields makes the next add_ call run Init again.
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same steps as add_DeviceConnected, but it fills the removal slot. Both events share one list
    /// and one connection point, so a registered DeviceConnected handler keeps the point open for
    /// DeviceRemoved handlers and the other way round.
    /// </summary>
    public void add_DeviceRemoved(_IUSBDeviceMgrEvents_DeviceRemovedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IUSBDeviceMgrEvents_SinkHelper sinkHelper = new _IUSBDeviceMgrEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_DeviceRemovedDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Searches the same shared list but matches only on the removal delegate. When no sink
    /// matches, index climbs to count, the loop ends, and nothing changes.
    /// </summary>
    public void remove_DeviceRemoved(_IUSBDeviceMgrEvents_DeviceRemovedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IUSBDeviceMgrEvents_SinkHelper sinkHelper = (_IUSBDeviceMgrEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              if (sinkHelper.m_DeviceRemovedDelegate != null && sinkHelper.m_DeviceRemovedDelegate.Equals(h))
              {
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // The last-sink test counts sinks of both events, so removing the only
                // DeviceRemoved handler keeps the connection point open while any DeviceConnected
                // sink remains.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// No COM call happens here; the connection point is looked up only on the first add.
    /// </summary>
    public _IUSBDeviceMgrEvents_EventProvider(object container)
    {
      this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
    }

    /// <summary>
    /// Runs this class's Finalize directly, then tells the garbage collector to skip the finalizer
    /// so that cleanup does not run a second time.
    /// </summary>
    public void Dispose()
    {
      this.Finalize();
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Sink for _IVecFootPedalEvents. It has four delegate slots, and the provider fills exactly one
  /// slot in each sink it creates.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class _IVecFootPedalEvents_SinkHelper : _IVecFootPedalEvents
  {      
    public _IVecFootPedalEvents_ConnectedEventHandler m_ConnectedDelegate;
      
    public _IVecFootPedalEvents_RemovedEventHandler m_RemovedDelegate;
      
    /// <summary>
    /// Press and release are kept in separate slots, so one method wired to both events takes up
    /// two sinks.
    /// </summary>
    public _IVecFootPedalEvents_PedalPressEventHandler m_PedalPressDelegate;
      
    public _IVecFootPedalEvents_PedalReleaseEventHandler m_PedalReleaseDelegate;
      
    /// <summary>
    /// Advise cookie for this sink, which the provider needs later for Unadvise.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Connected and Removed carry no arguments, so the stored handlers are invoked with none.
    /// </summary>
    public void Connected()
    {
      
      if (this.m_ConnectedDelegate != null)
      {
        this.m_ConnectedDelegate();
        return;
      }
      
    }

    public void Removed()
    {
      
      if (this.m_RemovedDelegate != null)
      {
        this.m_RemovedDelegate();
        return;
      }
      
    }

    /// <summary>
    /// Passes the VECPEDAL value on exactly as received; no check or mapping happens here.
    /// </summary>
    public void PedalPress(VECPEDAL pedal)
    {
      
      if (this.m_PedalPressDelegate != null)
      {
        this.m_PedalPressDelegate(pedal);
        return;
      }
      
    }

    /// <summary>
    /// Like PedalPress; a sink created by any other add_ method leaves this slot null, so the call
    /// does nothing.
    /// </summary>
    public void PedalRelease(VECPEDAL pedal)
    {
      
      if (this.m_PedalReleaseDelegate != null)
      {
        this.m_PedalReleaseDelegate(pedal);
        return;
      }
      
    }

    /// <summary>
    /// Internal constructor; all four slots start null until the provider assigns one of them.
    /// </summary>
    internal _IVecFootPedalEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_ConnectedDelegate = null;
      this.m_RemovedDelegate = null;
      this.m_PedalPressDelegate = null;
      this.m_PedalReleaseDelegate = null;
    }
  }

  internal sealed partial class _IVecFootPedalEvents_EventProvider : _IVecFootPedalEvents_Event, System.IDisposable
  {
      
    /// <summary>
    /// The source object supplied at construction; it is queried only inside Init.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
      
    /// <summary>
    /// Shared by all four events; its Count decides when the connection point is released.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
      
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Same lookup as the device manager provider but keyed on the _IVecFootPedalEvents GUID, so
    /// each provider holds its own, independent connection point.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
      System.Guid g = typeof(_IVecFootPedalEvents).GUID;
      this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out connectionPoint);
      this.m_ConnectionPoint = connectionPoint;
      this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Serialised on the provider instance; the first call opens the connection point through Init.
    /// </summary>
    public void add_Connected(_IVecFootPedalEvents_ConnectedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IVecFootPedalEvents_SinkHelper sinkHelper = new _IVecFootPedalEvents_SinkHelper();
        int cookie = 0;
        // The cookie is copied into the sink right after Advise, because remove_Connected can only
        // detach the sink by this value.
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ConnectedDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Finds the first sink whose Connected slot equals the handler. Sinks made for press, release
    /// or removal are skipped by the null check.
    /// </summary>
    public void remove_Connected(_IVecFootPedalEvents_ConnectedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IVecFootPedalEvents_SinkHelper sinkHelper = (_IVecFootPedalEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              if (sinkHelper.m_ConnectedDelegate != null && sinkHelper.m_ConnectedDelegate.Equals(h))
              {
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // The count was taken before RemoveAt, so a value of 1 means the list is now empty
                // and the connection point can be released.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Adds a sink that forwards only Removed; it shares the list with the other three events.
    /// </summary>
    public void add_Removed(_IVecFootPedalEvents_RemovedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IVecFootPedalEvents_SinkHelper sinkHelper = new _IVecFootPedalEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_RemovedDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// A handler that was never added, or was already removed, leaves the list and connection point
    /// untouched.
    /// </summary>
    public void remove_Removed(_IVecFootPedalEvents_RemovedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IVecFootPedalEvents_SinkHelper sinkHelper = (_IVecFootPedalEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              if (sinkHelper.m_RemovedDelegate != null && sinkHelper.m_RemovedDelegate.Equals(h))
              {
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Each call advises another sink, even for a handler already present, so duplicates fire once
    /// per registration.
    /// </summary>
    public void add_PedalPress(_IVecFootPedalEvents_PedalPressEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IVecFootPedalEvents_SinkHelper sinkHelper = new _IVecFootPedalEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_PedalPressDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes at most one sink per call and stops at the first match.
    /// </summary>
    public void remove_PedalPress(_IVecFootPedalEvents_PedalPressEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IVecFootPedalEvents_SinkHelper sinkHelper = (_IVecFootPedalEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              if (sinkHelper.m_PedalPressDelegate != null && sinkHelper.m_PedalPressDelegate.Equals(h))
              {
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Like add_PedalPress but fills the release slot.
    /// </summary>
    public void add_PedalRelease(_IVecFootPedalEvents_PedalReleaseEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IVecFootPedalEvents_SinkHelper sinkHelper = new _IVecFootPedalEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_PedalReleaseDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Unadvise runs right after RemoveAt, so this sink receives no further callbacks from the
    /// source.
    /// </summary>
    public void remove_PedalRelease(_IVecFootPedalEvents_PedalReleaseEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IVecFootPedalEvents_SinkHelper sinkHelper = (_IVecFootPedalEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              if (sinkHelper.m_PedalReleaseDelegate != null && sinkHelper.m_PedalReleaseDelegate.Equals(h))
              {
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // For example, with sinks [press, release], removing release sees count 2 and
                // keeps the connection point; removing press afterwards sees count 1 and releases
                // it.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Stores the container only; nothing is advised until an add_ method runs.
    /// </summary>
    public _IVecFootPedalEvents_EventProvider(object container)
    {
      this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
    }

    /// <summary>
    /// Calls Finalize on this instance, then suppresses the finalizer so the garbage collector does
    /// not repeat it.
    /// </summary>
    public void Dispose()
    {
      this.Finalize();
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Sink for _IPowerMicIIEvents, with six delegate slots; each sink serves only the one event its
  /// add_ method assigned.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class _IPowerMicIIEvents_SinkHelper : _IPowerMicIIEvents
  {      
    public _IPowerMicIIEvents_ConnectedEventHandler m_ConnectedDelegate;
      
    public _IPowerMicIIEvents_RemovedEventHandler m_RemovedDelegate;
      
    public _IPowerMicIIEvents_ButtonPressEventHandler m_ButtonPressDelegate;
      
    public _IPowerMicIIEvents_ButtonReleaseEventHandler m_ButtonReleaseDelegate;
      
    /// <summary>
    /// The scan events keep their own slots apart from the button events, so one method wired to
    /// both needs two sinks.
    /// </summary>
    public _IPowerMicIIEvents_ScanStartedEventHandler m_ScanStartedDelegate;
      
    public _IPowerMicIIEvents_ScanFinishedEventHandler m_ScanFinishedDelegate;
      
    /// <summary>
    /// Cookie from Advise; it identifies this sink when it is unadvised.
    /// </summary>
    public int m_dwCookie;

    public void Connected()
    {
      
      if (this.m_ConnectedDelegate != null)
      {
        this.m_ConnectedDelegate();
        return;
      }
      
    }

    public void Removed()
    {
      
      if (this.m_RemovedDelegate != null)
      {
        this.m_RemovedDelegate();
        return;
      }
      
    }

    /// <summary>
    /// Forwards the PMII_MICBUTTONS value unchanged to the press handler.
    /// </summary>
    public void ButtonPress(PMII_MICBUTTONS button)
    {
      
      if (this.m_ButtonPressDelegate != null)
      {
        this.m_ButtonPressDelegate(button);
        return;
      }
      
    }

    /// <summary>
    /// Only sinks created by add_ButtonRelease have this slot set; all other sinks ignore the call.
    /// </summary>
    public void ButtonRelease(PMII_MICBUTTONS button)
    {
      
      if (this.m_ButtonReleaseDelegate != null)
      {
        this.m_ButtonReleaseDelegate(button);
        return;
      }
      
    }

    public void ScanStarted()
    {
      
      if (this.m_ScanStartedDelegate != null)
      {
        this.m_ScanStartedDelegate();
        return;
      }
      
    }

    /// <summary>
    /// Passes both the string and the integer the source supplies straight to the handler. No null
    /// or range check is made on either.
    /// </summary>
    public void ScanFinished(string text, int value)
    {
      
      if (this.m_ScanFinishedDelegate != null)
      {
        this.m_ScanFinishedDelegate(text, value);
        return;
      }
      
    }

    /// <summary>
    /// All six slots start null; the provider assigns exactly one after Advise succeeds.
    /// </summary>
    internal _IPowerMicIIEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_ConnectedDelegate = null;
      this.m_RemovedDelegate = null;
      this.m_ButtonPressDelegate = null;
      this.m_ButtonReleaseDelegate = null;
      this.m_ScanStartedDelegate = null;
      this.m_ScanFinishedDelegate = null;
    }
  }

  internal sealed partial class _IPowerMicIIEvents_EventProvider : _IPowerMicIIEvents_Event, System.IDisposable
  {
      
    /// <summary>
    /// Cast in the constructor and used only by Init to find the connection point.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
      
    /// <summary>
    /// One list covers all six events; an entry stays until a matching remove_ call or teardown.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
      
    /// <summary>
    /// Cleared after the last sink of any event type is removed.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Keyed on the _IPowerMicIIEvents GUID; it also resets the sink list to a new, empty
    /// ArrayList.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
      System.Guid g = typeof(_IPowerMicIIEvents).GUID;
      this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out connectionPoint);
      this.m_ConnectionPoint = connectionPoint;
      this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// The first handler of any of the six events opens the connection point; later adds reuse it.
    /// </summary>
    public void add_Connected(_IPowerMicIIEvents_ConnectedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IPowerMicIIEvents_SinkHelper sinkHelper = new _IPowerMicIIEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ConnectedDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Matches on the Connected slot only; it removes the first equal handler and unadvises its
    /// cookie.
    /// </summary>
    public void remove_Connected(_IPowerMicIIEvents_ConnectedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IPowerMicIIEvents_SinkHelper sinkHelper = (_IPowerMicIIEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              if (sinkHelper.m_ConnectedDelegate != null && sinkHelper.m_ConnectedDelegate.Equals(h))
              {
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Adds one sink for Removed under the shared lock.
    /// </summary>
    public void add_Removed(_IPowerMicIIEvents_RemovedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IPowerMicIIEvents_SinkHelper sinkHelper = new _IPowerMicIIEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_RemovedDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// When this removes the only remaining sink, both fields return to null and the next add
    /// starts over with Init.
    /// </summary>
    public void remove_Removed(_IPowerMicIIEvents_RemovedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IPowerMicIIEvents_SinkHelper sinkHelper = (_IPowerMicIIEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              if (sinkHelper.m_RemovedDelegate != null && sinkHelper.m_RemovedDelegate.Equals(h))
              {
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Each button press handler gets its own sink and cookie.
    /// </summary>
    public void add_ButtonPress(_IPowerMicIIEvents_ButtonPressEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IPowerMicIIEvents_SinkHelper sinkHelper = new _IPowerMicIIEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ButtonPressDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Handler equality uses Delegate.Equals, so a new delegate for the same target and method
    /// removes an earlier registration.
    /// </summary>
    public void remove_ButtonPress(_IPowerMicIIEvents_ButtonPressEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IPowerMicIIEvents_SinkHelper sinkHelper = (_IPowerMicIIEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              if (sinkHelper.m_ButtonPressDelegate != null && sinkHelper.m_ButtonPressDelegate.Equals(h))
              {
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Fills only the release slot; ButtonPress calls on this sink are ignored.
    /// </summary>
    public void add_ButtonRelease(_IPowerMicIIEvents_ButtonReleaseEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IPowerMicIIEvents_SinkHelper sinkHelper = new _IPowerMicIIEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ButtonReleaseDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// An empty or null list makes the call a no-op.
    /// </summary>
    public void remove_ButtonRelease(_IPowerMicIIEvents_ButtonReleaseEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IPowerMicIIEvents_SinkHelper sinkHelper = (_IPowerMicIIEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              if (sinkHelper.m_ButtonReleaseDelegate != null && sinkHelper.m_ButtonReleaseDelegate.Equals(h))
              {
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Adds a sink for ScanStarted, which takes no arguments.
    /// </summary>
    public void add_ScanStarted(_IPowerMicIIEvents_ScanStartedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IPowerMicIIEvents_SinkHelper sinkHelper = new _IPowerMicIIEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ScanStartedDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Only the first matching sink is detached; registering the handler twice means two removals
    /// are needed.
    /// </summary>
    public void remove_ScanStarted(_IPowerMicIIEvents_ScanStartedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IPowerMicIIEvents_SinkHelper sinkHelper = (_IPowerMicIIEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              if (sinkHelper.m_ScanStartedDelegate != null && sinkHelper.m_ScanStartedDelegate.Equals(h))
              {
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Adds a sink whose handler receives the scan's text and value.
    /// </summary>
    public void add_ScanFinished(_IPowerMicIIEvents_ScanFinishedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        _IPowerMicIIEvents_SinkHelper sinkHelper = new _IPowerMicIIEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ScanFinishedDelegate = h;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal steps as the other events: find, RemoveAt, Unadvise, and release the connection
    /// point when it was the last sink.
    /// </summary>
    public void remove_ScanFinished(_IPowerMicIIEvents_ScanFinishedEventHandler h)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              _IPowerMicIIEvents_SinkHelper sinkHelper = (_IPowerMicIIEvents_SinkHelper) this.m_aEventSinkHelpers[index];
              if (sinkHelper.m_ScanFinishedDelegate != null && sinkHelper.m_ScanFinishedDelegate.Equals(h))
              {
                this.m_aEventSinkHelpers.RemoveAt(index);
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // For example, with a single ScanFinished sink and nothing else registered, count
                // is 1, so the connection point is released and the list set to null.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                  this.m_ConnectionPoint = null;
                  this.m_aEventSinkHelpers = null;
                  break;
                }
                else
                  break;
              }
              else
                ++index;
            }
            while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Performs no COM call; the container is cast here, and Init later finds the connection point
    /// on first use.
    /// </summary>
    public _IPowerMicIIEvents_EventProvider(object container)
    {
      this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
    }

    /// <summary>
    /// Runs Finalize on this instance and then suppresses the garbage collector's own call to it.
    /// </summary>
    public void Dispose()
    {
      this.Finalize();
      System.GC.SuppressFinalize(this);
    }
  }
}
