/*
 * Wraps a native record whose fields are all 16-bit values read and written by value. In
 * e_loopback_MMSI, by contrast, early_val, receive_data1, status_1, receive_data2 and status_2 are
 * pointers. Every property forwards swigCPtr and the value to a Px1553PINVOKE accessor, so each
 * read reflects the native object at the time of the call. Ownership is tracked in swigCMemOwn,
 * which the public constructor sets and Dispose or swigRelease clears.
 */
namespace calvivan {

using System;
using System.Runtime.InteropServices;

public class i_loopback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal i_loopback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Native calls that accept an optional i_loopback take this handle; a null argument becomes
  /// IntPtr.Zero instead of causing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(i_loopback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// After release, this wrapper's handle is zero, so any later property access passes a zero
  /// handle to native code.
  /// </summary>
  internal static HandleRef swigRelease(i_loopback obj) {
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

  ~i_loopback() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after an explicit Dispose avoids a second, redundant pass through
  /// Dispose(false).
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Px1553PINVOKE.delete_i_loopback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort frame_val {
    set {
      Px1553PINVOKE.i_loopback_frame_val_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_frame_val_get(swigCPtr);
    } 
  }

  public ushort frame_status {
    set {
      Px1553PINVOKE.i_loopback_frame_status_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_frame_status_get(swigCPtr);
    } 
  }

  public ushort resp_status {
    set {
      Px1553PINVOKE.i_loopback_resp_status_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_resp_status_get(swigCPtr);
    } 
  }

  /// <summary>
  /// early_val takes a ushort here, so no SWIGTYPE_p_unsigned_short wrapper is involved.
  /// </summary>
  public ushort early_val {
    set {
      Px1553PINVOKE.i_loopback_early_val_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_early_val_get(swigCPtr);
    } 
  }

  public ushort receive_data1 {
    set {
      Px1553PINVOKE.i_loopback_receive_data1_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_receive_data1_get(swigCPtr);
    } 
  }

  public ushort status_1 {
    set {
      Px1553PINVOKE.i_loopback_status_1_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_status_1_get(swigCPtr);
    } 
  }

  public ushort receive_data2 {
    set {
      Px1553PINVOKE.i_loopback_receive_data2_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_receive_data2_get(swigCPtr);
    } 
  }

  public ushort status_2 {
    set {
      Px1553PINVOKE.i_loopback_status_2_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_status_2_get(swigCPtr);
    } 
  }

  public ushort mc_status {
    set {
      Px1553PINVOKE.i_loopback_mc_status_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_mc_status_get(swigCPtr);
    } 
  }

  public ushort ttag_val_lo {
    set {
      Px1553PINVOKE.i_loopback_ttag_val_lo_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_ttag_val_lo_get(swigCPtr);
    } 
  }

  public ushort ttag_val_hi {
    set {
      Px1553PINVOKE.i_loopback_ttag_val_hi_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_ttag_val_hi_get(swigCPtr);
    } 
  }

  public ushort ttag_status {
    set {
      Px1553PINVOKE.i_loopback_ttag_status_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.i_loopback_ttag_status_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Passes true so the new native record is handed to delete_i_loopback when this wrapper is
  /// disposed or finalized.
  /// </summary>
  public i_loopback() : this(Px1553PINVOKE.new_i_loopback(), true) {
  }

}

}
