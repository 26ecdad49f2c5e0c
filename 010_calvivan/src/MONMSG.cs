/*
 * Wraps a native record holding msgstatus, a 32-bit elapsedtime, a words pointer and msgCounter,
 * and forwards each one to Px1553PINVOKE with swigCPtr. Lifetime is governed by swigCMemOwn.
 * Dispose and swigRelease both clear it, so delete_MONMSG runs at most once per wrapper.
 */
namespace calvivan {

using System;
using System.Runtime.InteropServices;

public class MONMSG : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MONMSG(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MONMSG obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Worked example on an owning MONMSG: swigCMemOwn becomes false, and Dispose then finds a
  /// non-zero handle but no ownership. It skips delete_MONMSG and zeroes swigCPtr, and the caller
  /// receives the original pointer.
  /// </summary>
  internal static HandleRef swigRelease(MONMSG obj) {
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

  ~MONMSG() {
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
          Px1553PINVOKE.delete_MONMSG(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort msgstatus {
    set {
      Px1553PINVOKE.MONMSG_msgstatus_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONMSG_msgstatus_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Unlike the ushort fields, elapsedtime is marshalled as uint, so it carries 32 bits in one
  /// call.
  /// </summary>
  public uint elapsedtime {
    set {
      Px1553PINVOKE.MONMSG_elapsedtime_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONMSG_elapsedtime_get(swigCPtr);
    } 
  }

  public SWIGTYPE_p_unsigned_short words {
    set {
      Px1553PINVOKE.MONMSG_words_set(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Px1553PINVOKE.MONMSG_words_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(cPtr, false);
    } 
  }

  public ushort msgCounter {
    set {
      Px1553PINVOKE.MONMSG_msgCounter_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONMSG_msgCounter_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Passes true so this wrapper owns the record returned by new_MONMSG.
  /// </summary>
  public MONMSG() : this(Px1553PINVOKE.new_MONMSG(), true) {
  }

}

}
