/*
 * Wraps a native record of 16-bit frame and time-tag fields plus a cmd_send pointer, with each
 * property forwarding swigCPtr to a Px1553PINVOKE getter or setter. An owning instance comes from
 * the public constructor. Dispose, called directly or from the finalizer, passes the pointer to
 * delete_e_loopback once and then zeroes it, after which property calls pass a zero handle.
 */
namespace calvivan {

using System;
using System.Runtime.InteropServices;

public class e_loopback : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected, so derived wrappers can check whether they own the native object.
  /// </summary>
  protected bool swigCMemOwn;

  internal e_loopback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(e_loopback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(e_loopback obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      // A null wrapper has nothing to release, so the caller gets an empty HandleRef rather than
      // an exception.
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~e_loopback() {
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
          Px1553PINVOKE.delete_e_loopback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort frame_val {
    set {
      Px1553PINVOKE.e_loopback_frame_val_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.e_loopback_frame_val_get(swigCPtr);
    } 
  }

  public ushort frame_status {
    set {
      Px1553PINVOKE.e_loopback_frame_status_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.e_loopback_frame_status_get(swigCPtr);
    } 
  }

  public SWIGTYPE_p_unsigned_short cmd_send {
    set {
      Px1553PINVOKE.e_loopback_cmd_send_set(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Px1553PINVOKE.e_loopback_cmd_send_get(swigCPtr);
      // A zero native pointer maps to null. Otherwise the result wraps the pointer without
      // ownership, so disposing it leads to no delete call.
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(cPtr, false);
    } 
  }

  public ushort ttag_val_lo {
    set {
      Px1553PINVOKE.e_loopback_ttag_val_lo_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.e_loopback_ttag_val_lo_get(swigCPtr);
    } 
  }

  /// <summary>
  /// ttag_val_lo and ttag_val_hi are separate native calls, so reading both takes two round trips
  /// with no lock held between them.
  /// </summary>
  public ushort ttag_val_hi {
    set {
      Px1553PINVOKE.e_loopback_ttag_val_hi_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.e_loopback_ttag_val_hi_get(swigCPtr);
    } 
  }

  public ushort ttag_status {
    set {
      Px1553PINVOKE.e_loopback_ttag_status_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.e_loopback_ttag_status_get(swigCPtr);
    } 
  }

  public e_loopback() : this(Px1553PINVOKE.new_e_loopback(), true) {
  }

}

}
