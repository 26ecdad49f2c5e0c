/*
 * Holds a native command entry with four 16-bit fields: command, command2, timetag and status.
 * Each field is read or written by a Px1553PINVOKE get/set pair that receives swigCPtr. Instances
 * made with new CMDENTRY() own the native object, while the internal constructor can wrap a
 * pointer without owning it.
 */
namespace calvivan {

using System;
using System.Runtime.InteropServices;

public class CMDENTRY : IDisposable {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, which keeps the wrapper reachable until each
  /// native call returns, so the finalizer cannot run in the middle of a call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CMDENTRY(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CMDENTRY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException for a wrapper that does not own its pointer; a null argument
  /// returns a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef swigRelease(CMDENTRY obj) {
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

  ~CMDENTRY() {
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
          Px1553PINVOKE.delete_CMDENTRY(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort command {
    set {
      Px1553PINVOKE.CMDENTRY_command_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.CMDENTRY_command_get(swigCPtr);
    } 
  }

  public ushort command2 {
    set {
      Px1553PINVOKE.CMDENTRY_command2_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.CMDENTRY_command2_get(swigCPtr);
    } 
  }

  public ushort timetag {
    set {
      Px1553PINVOKE.CMDENTRY_timetag_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.CMDENTRY_timetag_get(swigCPtr);
    } 
  }

  public ushort status {
    set {
      Px1553PINVOKE.CMDENTRY_status_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.CMDENTRY_status_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Passes true so that this wrapper hands the pointer from new_CMDENTRY to delete_CMDENTRY when
  /// it is disposed.
  /// </summary>
  public CMDENTRY() : this(Px1553PINVOKE.new_CMDENTRY(), true) {
  }

}

}
