/*
 * Wraps a native entry with the same command, command2 and status fields as CMDENTRY, but with the
 * time tag split into timetaghi and timetaglo, each read separately. Every property forwards
 * swigCPtr to a Px1553PINVOKE accessor, so after Dispose those calls receive a zero handle.
 */
namespace calvivan {

using System;
using System.Runtime.InteropServices;

public class CMDENTRYRT : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for calling delete_CMDENTRYRT. Dispose and
  /// swigRelease both clear it.
  /// </summary>
  protected bool swigCMemOwn;

  internal CMDENTRYRT(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CMDENTRYRT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CMDENTRYRT obj) {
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

  ~CMDENTRYRT() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check make a second Dispose, or a finalizer run after an explicit
  /// Dispose, do nothing. The disposing argument is never consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Px1553PINVOKE.delete_CMDENTRYRT(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort command {
    set {
      Px1553PINVOKE.CMDENTRYRT_command_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.CMDENTRYRT_command_get(swigCPtr);
    } 
  }

  public ushort command2 {
    set {
      Px1553PINVOKE.CMDENTRYRT_command2_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.CMDENTRYRT_command2_get(swigCPtr);
    } 
  }

  /// <summary>
  /// timetaghi and timetaglo are fetched by separate native calls, so reading both takes two round
  /// trips with no lock held between them.
  /// </summary>
  public ushort timetaghi {
    set {
      Px1553PINVOKE.CMDENTRYRT_timetaghi_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.CMDENTRYRT_timetaghi_get(swigCPtr);
    } 
  }

  public ushort timetaglo {
    set {
      Px1553PINVOKE.CMDENTRYRT_timetaglo_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.CMDENTRYRT_timetaglo_get(swigCPtr);
    } 
  }

  public ushort status {
    set {
      Px1553PINVOKE.CMDENTRYRT_status_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.CMDENTRYRT_status_get(swigCPtr);
    } 
  }

  public CMDENTRYRT() : this(Px1553PINVOKE.new_CMDENTRYRT(), true) {
  }

}

}
