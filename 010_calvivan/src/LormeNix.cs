/*
 * Wraps native data for managed callers. One class holds a pointer to a native unsigned short; the
 * other holds a native time structure whose fields are read and written through P/Invoke calls on
 * each access. The time wrapper records whether it owns the native memory. Dispose or the
 * finalizer frees that memory only when it is owned, and swigRelease hands the pointer out after
 * giving up ownership.
 */
namespace calvivan {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_unsigned_short {
  private HandleRef swigCPtr;

  /// <summary>
  /// Only wraps the pointer; this class has no Dispose or finalizer, so it never frees the native
  /// memory.
  /// </summary>
  internal SWIGTYPE_p_unsigned_short(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_unsigned_short() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_unsigned_short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Here nothing is owned, so the pointer is returned unchanged and the object stays usable.
  /// </summary>
  internal static HandleRef swigRelease(SWIGTYPE_p_unsigned_short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class t_IrigOnModuleTime : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal t_IrigOnModuleTime(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(t_IrigOnModuleTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(t_IrigOnModuleTime obj) {
    if (obj != null) {
      // Throws when the memory is not owned. Ownership is cleared before Dispose, so Dispose
      // zeroes the handle without deleting the native struct, which the receiver of ptr then keeps
      // alive.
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

  ~t_IrigOnModuleTime() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Zeroing the handle makes a repeated Dispose a no-op, so the native struct is deleted at most
    // once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero)  {
        if (swigCMemOwn)  {
          swigCMemOwn = false;
          Px1553PINVOKE.delete_t_IrigOnModuleTime(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each get or set calls into native code with nothing cached, so values always come from the
  /// native struct.
  /// </summary>
  public ushort days {
    set {
      Px1553PINVOKE.t_IrigOnModuleTime_days_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.t_IrigOnModuleTime_days_get(swigCPtr);
    } 
  }

  public ushort hours {
    set {
      Px1553PINVOKE.t_IrigOnModuleTime_hours_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.t_IrigOnModuleTime_hours_get(swigCPtr);
    } 
  }

  public ushort minutes {
    set {
      Px1553PINVOKE.t_IrigOnModuleTime_minutes_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.t_IrigOnModuleTime_minutes_get(swigCPtr);
    } 
  }

  public ushort seconds {
    set {
      Px1553PINVOKE.t_IrigOnModuleTime_seconds_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.t_IrigOnModuleTime_seconds_get(swigCPtr);
    } 
  }

  public uint microsecs {
    set {
      Px1553PINVOKE.t_IrigOnModuleTime_microsecs_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.t_IrigOnModuleTime_microsecs_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a new native struct and takes ownership, so disposing this object frees it.
  /// </summary>
  public t_IrigOnModuleTime() : this(Px1553PINVOKE.new_t_IrigOnModuleTime(), true) {
  }

}
}
