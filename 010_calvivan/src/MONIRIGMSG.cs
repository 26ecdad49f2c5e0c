/*
 * Exposes a native message record alongside msgstatus, spare and a words pointer: its time tag is
 * held in four 16-bit fields and its counter in two. Each property is a direct pass-through. The
 * getter calls a Px1553PINVOKE function with swigCPtr, and the setter passes the value to its
 * counterpart; nothing is cached in the wrapper. Ownership follows swigCMemOwn: objects from the
 * public constructor hand their native record to delete_MONIRIGMSG on Dispose or finalization,
 * while pointers wrapped with false are left alone.
 */
namespace calvivan {

using System;
using System.Runtime.InteropServices;

public class MONIRIGMSG : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MONIRIGMSG(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a wrapper that may be null to native code: null becomes a HandleRef with no
  /// wrapper and IntPtr.Zero.
  /// </summary>
  internal static HandleRef getCPtr(MONIRIGMSG obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(MONIRIGMSG obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only if Dispose was not called, because Dispose suppresses finalization. It takes the
  /// same path with disposing set to false.
  /// </summary>
  ~MONIRIGMSG() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Px1553PINVOKE.delete_MONIRIGMSG(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort msgstatus {
    set {
      Px1553PINVOKE.MONIRIGMSG_msgstatus_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONIRIGMSG_msgstatus_get(swigCPtr);
    } 
  }

  public ushort timetagLoLo {
    set {
      Px1553PINVOKE.MONIRIGMSG_timetagLoLo_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONIRIGMSG_timetagLoLo_get(swigCPtr);
    } 
  }

  public ushort timetagLoHi {
    set {
      Px1553PINVOKE.MONIRIGMSG_timetagLoHi_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONIRIGMSG_timetagLoHi_get(swigCPtr);
    } 
  }

  public ushort timetagHiLo {
    set {
      Px1553PINVOKE.MONIRIGMSG_timetagHiLo_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONIRIGMSG_timetagHiLo_get(swigCPtr);
    } 
  }

  public ushort timetagHiHi {
    set {
      Px1553PINVOKE.MONIRIGMSG_timetagHiHi_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONIRIGMSG_timetagHiHi_get(swigCPtr);
    } 
  }

  public SWIGTYPE_p_unsigned_short words {
    set {
      // Setting null passes a zero pointer through getCPtr rather than throwing.
      Px1553PINVOKE.MONIRIGMSG_words_set(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Px1553PINVOKE.MONIRIGMSG_words_get(swigCPtr);
      // Each get builds a new non-owning wrapper, so two reads give two distinct objects over the
      // same pointer.
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(cPtr, false);
    } 
  }

  public ushort spare {
    set {
      Px1553PINVOKE.MONIRIGMSG_spare_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONIRIGMSG_spare_get(swigCPtr);
    } 
  }

  public ushort msgCounterLo {
    set {
      Px1553PINVOKE.MONIRIGMSG_msgCounterLo_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONIRIGMSG_msgCounterLo_get(swigCPtr);
    } 
  }

  public ushort msgCounterHi {
    set {
      Px1553PINVOKE.MONIRIGMSG_msgCounterHi_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONIRIGMSG_msgCounterHi_get(swigCPtr);
    } 
  }

  public MONIRIGMSG() : this(Px1553PINVOKE.new_MONIRIGMSG(), true) {
  }

}

}
