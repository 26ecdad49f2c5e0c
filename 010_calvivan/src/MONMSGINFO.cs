/*
 * Wraps a native MONMSGINFO record in a managed object whose properties each read or write one
 * native field through Px1553PINVOKE calls on the held pointer. The public constructor allocates
 * the record and owns it, while the internal one wraps an existing pointer with the given
 * ownership. Dispose or the finalizer frees the native memory only when it is owned.
 */
using System;
using System.Runtime.InteropServices;

namespace calvivan {

public class MONMSGINFO : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MONMSGINFO(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MONMSGINFO obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless this wrapper owns the memory. Clearing the flag before Dispose keeps the native
  /// record alive, so the returned pointer stays valid after the wrapper is emptied.
  /// </summary>
  internal static HandleRef swigRelease(MONMSGINFO obj) {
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

  ~MONMSGINFO() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Deletes only an owned, non-null pointer, so borrowed records are never freed. The handle
      // is then zeroed, so later Dispose calls do nothing.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        Px1553PINVOKE.delete_MONMSGINFO(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public ushort msgstatus {
    set {
      Px1553PINVOKE.MONMSGINFO_msgstatus_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONMSGINFO_msgstatus_get(swigCPtr);
    } 
  }

  public ushort reserved1 {
    set {
      Px1553PINVOKE.MONMSGINFO_reserved1_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONMSGINFO_reserved1_get(swigCPtr);
    } 
  }

  public ushort reserved2 {
    set {
      Px1553PINVOKE.MONMSGINFO_reserved2_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONMSGINFO_reserved2_get(swigCPtr);
    } 
  }

  public SWIGTYPE_p_unsigned_short words {
    set {
      Px1553PINVOKE.MONMSGINFO_words_set(swigCPtr, SWIGTYPE_p_unsigned_short.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Px1553PINVOKE.MONMSGINFO_words_get(swigCPtr);
      // The returned wrapper does not own the array, so disposing it never frees memory inside
      // this record.
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_short(cPtr, false);
    } 
  }

  public ushort msgCounter {
    set {
      Px1553PINVOKE.MONMSGINFO_msgCounter_set(swigCPtr, value);
    } 
    get {
      return Px1553PINVOKE.MONMSGINFO_msgCounter_get(swigCPtr);
    } 
  }

  public MONMSGINFO() : this(Px1553PINVOKE.new_MONMSGINFO(), true) {
  }

}

}
