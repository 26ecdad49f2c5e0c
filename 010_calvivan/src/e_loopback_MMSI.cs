/*
 * Wraps a native record that has the same frame_val, frame_status and three time-tag properties as
 * e_loopback. Unlike e_loopback, it exposes early_val, receive_data1, status_1, receive_data2 and
 * status_2 as pointers rather than values. Each pointer property returns a non-owning
 * SWIGTYPE_p_unsigned_short, or null when the native pointer is zero, and its setter sends the
 * pointer held by the given wrapper. The plain ushort properties read and write through
 * Px1553PINVOKE on every access. The public constructor creates an owning object, released by
 * Dispose or, if that is never called, by the finalizer.
 */
namespace calvivan {

using System;
using System.Runtime.InteropServices;

public class e_loopback_MMSI : IDisposable {
  /// <summary>
  /// Paired with this wrapper so the wrapper stays reachable for the duration of each native call.
  /// After Dispose it holds IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal e_loopback_MMSI(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(e_loopback_MMSI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Requires ownership: a wrapper made with cMemoryOwn false throws ApplicationException here
  /// rather than giving away a pointer it does not own.
  /// </summary>
  internal static HandleRef swigRelease(e_loopback_MMSI obj) {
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

  ~e_loopback_MMSI() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before delete_e_loopback_MMSI is called and the handle is zeroed
  /// afterwards, so a repeat call under the lock finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Px1553PINVOKE.delete_e_loopback_MMSI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort frame_val {
    set {
      Px1553PINVOKE.e_loopback_MMSI_frame_val_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.e_loopback_MMSI_frame_val_get(swigCPtr);
    } 
  }

  public ushort frame_status {
    set {
      Px1553PINVOKE.e_loopback_MMSI_frame_status_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.e_loopback_MMSI_frame_status_get(swigCPtr);
    } 
  }

  public SWIGTYPE_p_unsigned_short early_val {
    set {
      Px1553PINVOKE.e_loopback_MMSI_early_val_set(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Px1553PINVOKE.e_loopback_MMSI_early_val_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(cPtr, false);
    } 
  }

  public SWIGTYPE_p_unsigned_short receive_data1 {
    set {
      // Passing null stores a zero pointer, because getCPtr maps null to IntPtr.Zero.
      Px1553PINVOKE.e_loopback_MMSI_receive_data1_set(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Px1553PINVOKE.e_loopback_MMSI_receive_data1_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(cPtr, false);
    } 
  }

  public SWIGTYPE_p_unsigned_short status_1 {
    set {
      Px1553PINVOKE.e_loopback_MMSI_status_1_set(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Px1553PINVOKE.e_loopback_MMSI_status_1_get(swigCPtr);
      // The returned wrapper is built with false as its ownership flag, so disposing it triggers
      // no delete call.
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(cPtr, false);
    } 
  }

  public SWIGTYPE_p_unsigned_short receive_data2 {
    set {
      Px1553PINVOKE.e_loopback_MMSI_receive_data2_set(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Px1553PINVOKE.e_loopback_MMSI_receive_data2_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(cPtr, false);
    } 
  }

  public SWIGTYPE_p_unsigned_short status_2 {
    set {
      Px1553PINVOKE.e_loopback_MMSI_status_2_set(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Px1553PINVOKE.e_loopback_MMSI_status_2_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(cPtr, false);
    } 
  }

  public ushort ttag_val_lo {
    set {
      Px1553PINVOKE.e_loopback_MMSI_ttag_val_lo_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.e_loopback_MMSI_ttag_val_lo_get(swigCPtr);
    } 
  }

  public ushort ttag_val_hi {
    set {
      Px1553PINVOKE.e_loopback_MMSI_ttag_val_hi_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.e_loopback_MMSI_ttag_val_hi_get(swigCPtr);
    } 
  }

  public ushort ttag_status {
    set {
      Px1553PINVOKE.e_loopback_MMSI_ttag_status_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.e_loopback_MMSI_ttag_status_get(swigCPtr);
    } 
  }

  public e_loopback_MMSI() : this(Px1553PINVOKE.new_e_loopback_MMSI(), true) {
  }

}

}
