/*
 * Wraps a native message record behind a pointer and reads and writes its msgstatus and words
 * fields through Px1553PINVOKE calls that receive swigCPtr. The public constructor creates the
 * native object and owns it. Dispose or the finalizer passes the pointer to delete_BCMSG only
 * while swigCMemOwn is set.
 */
namespace calvivan {

using System;
using System.Runtime.InteropServices;

public class BCMSG : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BCMSG(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BCMSG obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. Clearing swigCMemOwn first makes Dispose skip delete_BCMSG but
  /// still zero this wrapper's handle, so the returned HandleRef holds the only live copy of the
  /// pointer.
  /// </summary>
  internal static HandleRef swigRelease(BCMSG obj) {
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

  ~BCMSG() {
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
          Px1553PINVOKE.delete_BCMSG(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort msgstatus {
    set {
      Px1553PINVOKE.BCMSG_msgstatus_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.BCMSG_msgstatus_get(swigCPtr);
    } 
  }

  public SWIGTYPE_p_unsigned_short words {
    set {
      Px1553PINVOKE.BCMSG_words_set(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Px1553PINVOKE.BCMSG_words_get(swigCPtr);
      // The wrapper is built with false as its ownership flag, so disposing it does not pass the
      // words pointer to any delete call.
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(cPtr, false);
    } 
  }

  public BCMSG() : this(Px1553PINVOKE.new_BCMSG(), true) {
  }

}

}
