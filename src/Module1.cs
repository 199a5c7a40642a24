/*
 * Module1 connects a mixed managed and native export plug-in to its host, the C runtime and Win32.
 * It declares native entry points, supplies default bodies for the host's material, exporter,
 * utility and class-descriptor callbacks, and adds small helpers that walk native containers with
 * raw pointer arithmetic. LibInitialize builds one plug-in object, keeps it in ps and starts the
 * managed exporter form; LibShutdown destroys that object and stops the form. The Create methods
 * of the class descriptors allocate raw memory and construct objects in place, freeing the block
 * if the constructor throws. The last part is module start-up and teardown:
 * InitializeLanguageSupport raises InitializedDomainCount before running its steps, DomainUnload
 * and Cleanup lower it and run final teardown at zero, and a reference-counted lock guards the
 * encoded exit lists.
 */
using System;
using System.Diagnostics;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// This and the other Progress.State fields record how far each start-up phase has got, and the
    /// Reset methods near the end set them back to NotStarted. FixedAddressValueType keeps each
    /// static at one address for its whole lifetime, so a pointer taken to it stays valid.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State InitializedVtables;

    /// <summary>
    /// ResetIsDefaultDomain sets this back to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool IsDefaultDomain;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State InitializedPerAppDomain;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State InitializedNative;

    /// <summary>
    /// Acts as a one-shot gate. DomainUnload swaps in 1 with Interlocked.Exchange and goes on only
    /// if the old value was 0, so teardown runs once even if the unload event fires twice.
    /// ResetUninitialized opens the gate again.
    /// </summary>
    [FixedAddressValueType]
    internal static int Uninitialized;

    /// <summary>
    /// DomainUnload does nothing while this is 0. ResetInitialized sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int Initialized;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State InitializedPerProcess;

    /// <summary>
    /// Capacity of the app-domain exit list, counted in entries. _initatexit_app_domain sets it to
    /// 32 for a 256-byte block, which is 8 bytes per function pointer.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit list, stored as returned by EncodePointer, so it must go
    /// through DecodePointer before it is dereferenced. __onexitend_app_domain starts equal to it,
    /// and an end equal to the start means the list is empty.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Counts AddLockRef calls not yet matched by RemoveLockRef. AddLockRef sets it back to 0
    /// whenever it has to create a new lock object.
    /// </summary>
    [FixedAddressValueType]
    internal static int LockRefCount;

    /// <summary>
    /// Holds a GCHandle as a raw pointer. GetLockHandle turns it back into a GCHandle, or gives
    /// null when it is null. SetLockObject clears it before storing a new object.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* LockHandle;

    /// <summary>
    /// Reverses EncodePointer within the same process. The exit-list pointers stored by
    /// _initatexit_m and _initatexit_app_domain are kept encoded and need this call before use.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public unsafe static extern void* DecodePointer(void* Ptr);

    /// <summary>
    /// Imported from the C runtime library. It gives null in encoded form, which can be compared
    /// directly with values that came from EncodePointer.
    /// </summary>
    [DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl)]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* _encoded_null();

    /// <summary>
    /// The result mixes in a per-process secret and is not a usable address until DecodePointer is
    /// applied.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* EncodePointer(void* Ptr);

    /// <summary>
    /// Most declarations from here on bind native functions with the Cdecl convention. SetLastError
    /// = true makes the marshaller save the native error code after each call, where
    /// Marshal.GetLastWin32Error can read it. The parameter names p0, p1 and so on carry no
    /// meaning, so each native signature is the only guide to argument order.
    /// </summary>
    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fclose(_iobuf* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int fseek(_iobuf* p0, int p1, int p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ftell(_iobuf* p0);

    /// <summary>
    /// Standard C fread: buffer, element size, element count, stream. It returns the number of
    /// whole elements read, and ulong matches a 64-bit size_t.
    /// </summary>
    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong fread(void* p0, ulong p1, ulong p2, _iobuf* p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* malloc(ulong p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void free(void* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _iobuf* _wfopen(char* p0, char* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OrphanAll(std._Container_base0* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ThrowLengthError(sbyte* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ThrowOutOfRange(sbyte* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* @new(ulong p0);

    /// <summary>
    /// Builds an exception in place at p0 from a message pointer and returns p0. The overload below
    /// copy-constructs from another exception into p0 instead.
    /// </summary>
    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.exception* ConstructException(std.exception* p0, sbyte** p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructException(std.exception* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.exception* ConstructException(std.exception* p0, std.exception* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxQueryExceptionSize();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxDetectRethrow(void* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// This and the two other declarations without DllImport use MethodImplOptions.Unmanaged with
    /// PreserveSig, so the call goes straight to the native body with the signature exactly as
    /// declared.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* OperatorNew(ulong p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteArray(void* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ulong fwrite(void* p0, ulong p1, ulong p2, _iobuf* p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetFrameRate();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ShowWindow(HWND__* p0, int p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* WStrData(WStr* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int WStrLength(WStr* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyChildMParamMap2(IParamMap2* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HWND__* SetParent(HWND__* p0, HWND__* p1);

    /// <summary>
    /// The full native form, with a leading short argument. The wrapper further down supplies 0 for
    /// it.
    /// </summary>
    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IParamMap2* CreateChildMParamMap2(short p0, IParamBlock2* p1, IMtlParams* p2, HINSTANCE__* p3, IParamMap2* p4, HWND__* p5, TexDADMgr* p6, MtlDADMgr* p7, char* p8, char* p9, ParamMap2UserDlgProc* p10);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int MoveWindow(HWND__* p0, int p1, int p2, int p3, int p4, int p5);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetClientRect(HWND__* p0, tagRECT* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Box2* ConstructBox2(Box2* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* WStrToChars(WStr* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetWindowTextW(HWND__* p0, char* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructWStr(WStr* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern WStr* ConstructWStr(WStr* p0, char* p1);

    /// <summary>
    /// wParam and lParam are declared as 64-bit ulong and long. UpdateSlotControls uses this
    /// declaration to query the combo box.
    /// </summary>
    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern long SendMessageW(HWND__* p0, uint p1, ulong p2, long p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HWND__* GetDlgItem(HWND__* p0, int p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteVector(void* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteObject(void* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OutputDebugStringA(sbyte* p0);

    /// <summary>
    /// The activation-context functions from here to SetLastError are thin declarations. The
    /// IsolationAware wrappers further down pass their arguments to FindActCtxSectionStringW and
    /// LoadLibraryW without activating any context first.
    /// </summary>
    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int QueryActCtxW(uint p0, void* p1, void* p2, uint p3, void* p4, ulong p5, ulong* p6);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetModuleHandleExW(uint p0, char* p1, HINSTANCE__** p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* CreateActCtxW(tagACTCTXW* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int FindActCtxSectionStringW(uint p0, _GUID* p1, uint p2, char* p3, tagACTCTX_SECTION_KEYED_DATA* p4);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HINSTANCE__* LoadLibraryW(char* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ActivateActCtx(void* p0, ulong* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetLastError();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DeactivateActCtx(uint p0, ulong p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetLastError(uint p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetUserDlgProc(ClassDesc2* p0, ParamBlockDesc2* p1, short p2, ParamMap2UserDlgProc* p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int assert1(int p0, char* p1, char* p2, char* p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern MaxSDK.Util.OutOfRangeException* ConstructOutOfRangeException(MaxSDK.Util.OutOfRangeException* p0, char* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructOutOfRangeException(MaxSDK.Util.OutOfRangeException* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern MaxSDK.Util.OutOfRangeException* ConstructOutOfRangeException(MaxSDK.Util.OutOfRangeException* p0, MaxSDK.Util.OutOfRangeException* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void zfree(void** p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructClassDesc2(ClassDesc2* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ClassDesc2* ConstructClassDesc2(ClassDesc2* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateObject(ulong p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructInterfaceServer(InterfaceServer* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RefResult ReplaceReference(ReferenceMaker* p0, int p1, ReferenceTarget* p2, int p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Interface* GetCOREInterface();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IMenuItem* GetIMenuItem();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IMenu* GetIMenu();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ActionTable* ConstructActionTable(ActionTable* p0, uint p1, uint p2, WStr* p3, HACCEL__* p4, int p5, ActionDescription* p6, HINSTANCE__* p7);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructActionCallback(ActionCallback* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ActionCallback* ConstructActionCallback(ActionCallback* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructGUP(GUP* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern GUP* ConstructGUP(GUP* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int _wfopen_s(_iobuf** p0, char* p1, char* p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern double GetMasterScale(int p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetAnimEnd();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetAnimStart();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* CStrData(CStr* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CStrLength(CStr* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructCStr(CStr* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Quat* ConstructQuat(Quat* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Quat* ConstructQuatFromMatrix(Quat* p0, Matrix3* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Point3* ConstructPoint3(Point3* p0, float p1, float p2, float p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetTicksPerFrame();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern WStr* ConcatWStr(WStr* p0, WStr* p1, WStr* p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    /// <summary>
    /// MarshalAs U1 sends the bool as a single byte. Without it the default bool marshalling would
    /// pass a 4-byte value to a native one-byte parameter.
    /// </summary>
    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int EnumGeomPipeline(GeomPipelineEnumProc* p0, Object* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CStr* ConstructCStr(CStr* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CStr* ConstructCStrFromWide(CStr* p0, char* p1, ulong p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int LoadStringW(HINSTANCE__* p0, uint p1, char* p2, int p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Matrix3* Inverse(Matrix3* p0, Matrix3* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Matrix3* MultiplyMatrix(Matrix3* p0, Matrix3* p1, Matrix3* p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Point3* ConstructPoint3(Point3* p0, Point3* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern WStr* ConstructWStr(WStr* p0, WStr* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _wassert(char* p0, char* p1, uint p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern BaseInterface* GetInterface(ReferenceTarget* p0, Interface_ID* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CStr* ConstructCStr(CStr* p0, sbyte* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IOResult LoadMtlBase(MtlBase* p0, ILoad* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IOResult SaveMtlBase(MtlBase* p0, ISave* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* GetInterface(ReferenceTarget* p0, uint p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern MtlBase* AssignMtlBase(MtlBase* p0, MtlBase* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IAutoMParamDlg* CreateParamDialogs(ClassDesc2* p0, HWND__* p1, IMtlParams* p2, ReferenceTarget* p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Interval* ConstructInterval(Interval* p0, int p1, int p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void MakeAutoParamBlocks(ClassDesc2* p0, ReferenceMaker* p1, int p2, int p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ConstructParamBlockDesc2(ParamBlockDesc2* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ConstructParamBlockDesc2(ParamBlockDesc2* p0, short p1, int p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructMtlBase(MtlBase* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Mtl* ConstructMtl(Mtl* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern float powf(float p0, float p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Point3* ConstructPoint3(Point3* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern WStr* AssignWStr(WStr* p0, char* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void PathRemoveExtensionA(sbyte* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int PathRelativePathToA(sbyte* p0, sbyte* p1, uint p2, sbyte* p3, uint p4);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteAllRefs(ReferenceMaker* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetTranslation(Matrix3* p0, Point3* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern WStr* SubstringWStr(WStr* p0, WStr* p1, int p2, int p3);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern WStr* AssignWStr(WStr* p0, WStr* p1);

    /// <summary>
    /// MarshalAs U2 returns the result as one 16-bit UTF-16 code unit.
    /// </summary>
    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static extern char WStrCharAt(WStr* p0, int p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void BuildNormals(Mesh* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* CStrConstData(CStr* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CStrConstLength(CStr* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Point3* MeshVertex(Mesh* p0, int p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RVertex* MeshRVertex(Mesh* p0, int p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Point3* MeshTVertex(Mesh* p0, int p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern Point3* MultiplyPoint3(Point3* p0, float p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern TVFace* MeshTVFace(Mesh* p0, int p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int MeshMapSupport(Mesh* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* _getFiberPtrId();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void __security_init_cookie();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void Sleep(uint p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _cexit();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void terminate();

    /// <summary>
    /// Every Deallocate overload ignores the allocator and the element count and passes the block
    /// to the native delete. Each block must therefore have come from the matching native new, and
    /// delete frees the whole block whatever count is passed.
    /// </summary>
    internal unsafe static void Deallocate(std.UInt64Allocator* a, ulong* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.DataEntryAllocator* a, std.DataEntry* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.IntAllocator* a, int* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.DataBlockAllocator* a, cIGDataBlock* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.CharPtrAllocator* a, sbyte** _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The placement form of delete, with an empty body. Construct calls it when an in-place copy
    /// throws; placement construction allocated nothing, so nothing is freed.
    /// </summary>
    internal unsafe static void delete(void* a, void* c)
    {
    }

    internal unsafe static void Deallocate(std.CharAllocator* a, sbyte* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns the string GetString gives for id 101, unchanged.
    /// </summary>
    internal unsafe static char* LibDescription()
    {
        return GetString(101u);
    }

    /// <summary>
    /// A fixed count of 4 is reported to the host, so adding or removing a class descriptor means
    /// changing this value.
    /// </summary>
    internal unsafe static int LibNumberClasses()
    {
        return 4;
    }

    /// <summary>
    /// A constant handed to the host unchanged.
    /// </summary>
    internal unsafe static uint LibVersion()
    {
        return 983050240u;
    }

    internal unsafe static uint CanAutoDefer()
    {
        return 0u;
    }

    /// <summary>
    /// The plug-in object is built only while ps is null, so repeated calls reuse the first object.
    /// RWExporterForm.Initialise still runs on every call, and the method returns 1 on every path
    /// that does not throw.
    /// </summary>
    internal unsafe static int LibInitialize()
    {
        if (ps == null)
        {
            // 328 bytes are allocated, then the constructor runs in place. The flag constructed is
            // set after construction finishes, so if it throws, the finally block frees the raw
            // memory instead of leaking it; ps is left unset in that case.
            RWMaxPlugin* a = (RWMaxPlugin*)@new(328uL);
            bool constructed = false;
            RWMaxPlugin* c;
            try
            {
                // If @new returns null, no constructor runs and ps stays null, so the next call
                // tries the allocation again.
                if (a != null)
                {
                    c = ConstructRWMaxPlugin(a);
                }
                else
                {
                    c = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(a);
                }
            }
            ps = c;
        }
        // Runs even when ps already existed, so the form's Initialise must tolerate being called
        // more than once.
        RWMaxPluginNET.RWExporterForm.Initialise();
        return 1;
    }

    internal unsafe static int LibShutdown()
    {
        if (ps != null)
        {
            // The object's cleanup runs before its memory is freed.
            DestructRWMaxPlugin(ps);
            delete(ps);
        }
        // ps is cleared even when it was already null. A later LibInitialize then builds a fresh
        // object instead of reusing the freed one.
        ps = null;
        // Uninitialise runs on every call, including when LibInitialize never created the plug-in
        // object.
        RWMaxPluginNET.RWExporterForm.Uninitialise();
        return 1;
    }

    /// <summary>
    /// Frees nothing, so the dialog-procedure object is not released through this call.
    /// </summary>
    internal unsafe static void DeleteThis(RWMaterialDlgProc* a)
    {
    }

    /// <summary>
    /// Passes 0 as the extra leading short argument of the native CreateChildMParamMap2. All other
    /// arguments go through in the same order.
    /// </summary>
    internal unsafe static IParamMap2* CreateChildMParamMap2(IParamBlock2* pb, IMtlParams* ip, HINSTANCE__* hInst, IParamMap2* parent, HWND__* hmedit, TexDADMgr* tdad, MtlDADMgr* mdad, char* dlgTemplate, char* title, ParamMap2UserDlgProc* dlgProc)
    {
        return CreateChildMParamMap2(0, pb, ip, hInst, parent, hmedit, tdad, mdad, dlgTemplate, title, dlgProc);
    }

    /// <summary>
    /// SetThing, Update and SetParamBlock for the base dialog procedure ignore all their arguments.
    /// </summary>
    internal unsafe static void SetThing(ParamMap2UserDlgProc* a, ReferenceTarget* m)
    {
    }

    internal unsafe static void Update(ParamMap2UserDlgProc* a, int t)
    {
    }

    internal unsafe static void SetParamBlock(ParamMap2UserDlgProc* a, IParamBlock2* pb)
    {
    }

    /// <summary>
    /// Passes the name straight to LoadLibraryW and returns its module handle, or whatever
    /// LoadLibraryW returns on failure.
    /// </summary>
    internal unsafe static HINSTANCE__* IsolationAwarePrivatezlybNQyVOeNelJ(char* s)
    {
        return LoadLibraryW(s);
    }

    /// <summary>
    /// Forwards all five arguments unchanged and returns the native result.
    /// </summary>
    internal unsafe static int IsolationAwareFindActCtxSectionStringW(uint dwFlags, _GUID* lpExtensionGuid, uint ulSectionId, char* lpStringToFind, tagACTCTX_SECTION_KEYED_DATA* ReturnedData)
    {
        return FindActCtxSectionStringW(dwFlags, lpExtensionGuid, ulSectionId, lpStringToFind, ReturnedData);
    }

    /// <summary>
    /// Every path returns 0. UpdateSlotControls runs for message 272, and for message 273 only when
    /// wParam's low 16 bits are control id 1033 and its next 16 bits are 1. For example, wParam
    /// 66569, which is 1 × 65536 + 1033, passes; 1033 alone, with a high word of 0, does not.
    /// </summary>
    internal unsafe static long DlgProc(RWMaterialSlotDlgProc* a, int t, IParamMap2* map, HWND__* hWnd, uint msg, ulong wParam, long lParam)
    {
        if (msg != 272)
        {
            // The ushort casts keep 16 bits each. (ushort)wParam is bits 0–15 and (ushort)(wParam
            // >> 16) is bits 16–31, so any bits above 31 play no part.
            if (msg == 273 && (ushort)wParam == 1033 && (ushort)(wParam >> 16) == 1)
            {
                UpdateSlotControls(a, hWnd);
            }
        }
        else
        {
            UpdateSlotControls(a, hWnd);
        }
        return 0L;
    }

    internal unsafe static void DeleteThis(RWMaterialSlotDlgProc* a)
    {
    }

    internal unsafe static void SetThing(RWMaterialSlotDlgProc* a, ReferenceTarget* m)
    {
    }

    /// <summary>
    /// The combo box 1033 and the three controls 1014, 1015 and 1057 are looked up on hWnd each
    /// time. The three controls always get the same ShowWindow argument, so they appear and
    /// disappear as one group.
    /// </summary>
    internal unsafe static void UpdateSlotControls(RWMaterialSlotDlgProc* a, HWND__* hWnd)
    {
        HWND__* combo = GetDlgItem(hWnd, 1033);
        HWND__* firstControl = GetDlgItem(hWnd, 1014);
        HWND__* secondControl = GetDlgItem(hWnd, 1015);
        HWND__* thirdControl = GetDlgItem(hWnd, 1057);
        // Message 327 gives the combo box's current selection index. That index is then sent as
        // the wParam of message 336 to read a per-item value.
        int selection = (int)SendMessageW(combo, 327u, 0uL, 0L);
        // The 64-bit result is cut to int before the comparison. Only the value 1 selects the
        // ShowWindow 0 branch; any other value, negative ones included, selects 5.
        if ((int)SendMessageW(combo, 336u, (ulong)selection, 0L) == 1)
        {
            ShowWindow(firstControl, 0);
            ShowWindow(secondControl, 0);
            ShowWindow(thirdControl, 0);
        }
        else
        {
            ShowWindow(firstControl, 5);
            ShowWindow(secondControl, 5);
            ShowWindow(thirdControl, 5);
        }
    }

    /// <summary>
    /// Accessor for the map table. Writing table entry tabIndex replaces reference tabIndex + 8
    /// (MapRefBase) on the owner, so entry 0 goes to reference 8 and entry 8 to reference 16, the
    /// last of the 17 references. The value is read as a raw pointer, and the final 1 is passed through as
    /// ReplaceReference's last argument.
    /// </summary>
    internal unsafe static void Set(RWMaterialParams.RWMapAccessor* a, PB2Value* v, ReferenceMaker* owner, short id, int tabIndex, int t)
    {
        // Of the inputs, only owner, tabIndex and the first 8 bytes of the value, read as a
        // pointer, reach ReplaceReference. The accessor a, the id and the time t are ignored.
        ReplaceReference(owner, tabIndex + 8, (ReferenceTarget*)(*(long*)v), 1);
    }

    /// <summary>
    /// Casts the accessor to its InterfaceServer base and runs that destructor. This assumes the
    /// object's memory starts with the base part.
    /// </summary>
    internal unsafe static void Destruct(RWMaterialParams.RWMapAccessor* a)
    {
        DestructInterfaceServer((InterfaceServer*)a);
    }

    internal unsafe static void Destruct(PBAccessor* a)
    {
        DestructInterfaceServer((InterfaceServer*)a);
    }

    internal unsafe static void Destruct(RWMaterialClassDesc* a)
    {
        // The material descriptor is destroyed through its ClassDesc2 base.
        DestructClassDesc2((ClassDesc2*)a);
    }

    /// <summary>
    /// Shows the options dialog modally. Only an OK result passes the plug-in on to UpdateLogLevel;
    /// Cancel or closing leaves everything as it was.
    /// </summary>
    internal unsafe static void ShowOptions(RWMaxPlugin* a)
    {
        RWMaxPluginNET.RWOptionsForm form = new RWMaxPluginNET.RWOptionsForm();
        try
        {
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UpdateLogLevel(ps);
            }
        }
        finally
        {
            // Dispose sits in finally, so the form is released even when ShowDialog or
            // UpdateLogLevel throws.
            form.Dispose();
        }
    }

    internal unsafe static void SetUserDlgProc(ClassDesc2* a, ParamBlockDesc2* pbd, ParamMap2UserDlgProc* proc)
    {
        // Fills in 0 as the short map id that the native SetUserDlgProc expects.
        SetUserDlgProc(a, pbd, 0, proc);
    }

    /// <summary>
    /// The PBAccessor base methods below do nothing. Get leaves v as it is, so the caller keeps
    /// whatever value it put there, and KeyFrameAtTime reports 0.
    /// </summary>
    internal unsafe static void DeleteThis(PBAccessor* a)
    {
    }

    internal unsafe static void TabChanged(PBAccessor* a, PBAccessor.tab_changes changeCode, PB2ValueTab* tab, ReferenceMaker* owner, short id, int tabIndex, int count)
    {
    }

    internal unsafe static int KeyFrameAtTime(PBAccessor* a, ReferenceMaker* owner, short id, int tabIndex, int t)
    {
        return 0;
    }

    internal unsafe static void Set(PBAccessor* a, PB2Value* v, ReferenceMaker* owner, short id, int tabIndex, int t)
    {
    }

    internal unsafe static void Get(PBAccessor* a, PB2Value* v, ReferenceMaker* owner, short id, int tabIndex, int t, Interval* valid)
    {
    }

    /// <summary>
    /// The ClassDesc base methods from here to Execute return fixed neutral answers: 0, null or
    /// IO_OK, and OkToCreate returns 1. None of them reads its arguments.
    /// </summary>
    internal unsafe static int BeginCreate(ClassDesc* a, Interface* i)
    {
        return 0;
    }

    internal unsafe static int EndCreate(ClassDesc* a, Interface* i)
    {
        return 0;
    }

    internal unsafe static int OkToCreate(ClassDesc* a, Interface* i)
    {
        return 1;
    }

    internal unsafe static int HasClassParams(ClassDesc* a)
    {
        return 0;
    }

    internal unsafe static void EditClassParams(ClassDesc* a, HWND__* hParent)
    {
    }

    internal unsafe static void ResetClassParams(ClassDesc* a, int fileReset)
    {
    }

    internal unsafe static int NumActionTables(ClassDesc* a)
    {
        return 0;
    }

    internal unsafe static ActionTable* GetActionTable(ClassDesc* a, int i)
    {
        return null;
    }

    internal unsafe static int IsManipulator(ClassDesc* a)
    {
        return 0;
    }

    internal unsafe static int CanManipulate(ClassDesc* a, ReferenceTarget* hTarget)
    {
        return 0;
    }

    internal unsafe static int CanManipulateNode(ClassDesc* a, INode* pNode)
    {
        return 0;
    }

    internal unsafe static Manipulator* CreateManipulator(ClassDesc* a, INode* pNode)
    {
        return null;
    }

    internal unsafe static Manipulator* CreateManipulator(ClassDesc* a, ReferenceTarget* hTarget, INode* pNode)
    {
        return null;
    }

    internal unsafe static int NeedsToSave(ClassDesc* a)
    {
        return 0;
    }

    internal unsafe static IOResult Save(ClassDesc* a, ISave* isave)
    {
        return IOResult.IO_OK;
    }

    internal unsafe static IOResult Load(ClassDesc* a, ILoad* iload)
    {
        return IOResult.IO_OK;
    }

    internal unsafe static uint InitialRollupPageState(ClassDesc* a)
    {
        // Returns int.MaxValue as an unsigned value, with bits 0–30 set and bit 31 clear.
        return 2147483647u;
    }

    internal unsafe static char* InternalName(ClassDesc* a)
    {
        return null;
    }

    internal unsafe static HINSTANCE__* HInstance(ClassDesc* a)
    {
        return null;
    }

    internal unsafe static int NumParamBlockDescs(ClassDesc* a)
    {
        return 0;
    }

    internal unsafe static ParamBlockDesc2* GetParamBlockDesc(ClassDesc* a, int i)
    {
        return null;
    }

    internal unsafe static ParamBlockDesc2* GetParamBlockDescByID(ClassDesc* a, short id)
    {
        return null;
    }

    internal unsafe static void AddParamBlockDesc(ClassDesc* a, ParamBlockDesc2* pbd)
    {
    }

    internal unsafe static void BeginEditParams(ClassDesc* a, IObjParam* ip, ReferenceMaker* obj, uint flags, Animatable* prev)
    {
    }

    internal unsafe static void EndEditParams(ClassDesc* a, IObjParam* ip, ReferenceMaker* obj, uint flags, Animatable* prev)
    {
    }

    internal unsafe static void InvalidateUI(ClassDesc* a, ParamBlockDesc2* pbd)
    {
    }

    internal unsafe static void MakeAutoParamBlocks(ClassDesc* a, ReferenceMaker* owner)
    {
    }

    internal unsafe static int NumParamMaps(ClassDesc* a)
    {
        return 0;
    }

    internal unsafe static IParamMap2* GetParamMap(ClassDesc* a, ParamBlockDesc2* pbd)
    {
        return null;
    }

    internal unsafe static IParamMap2* GetParamMap(ClassDesc* a, int i)
    {
        return null;
    }

    internal unsafe static void SetUserDlgProc(ClassDesc* a, ParamBlockDesc2* pbd, ParamMap2UserDlgProc* proc)
    {
    }

    internal unsafe static ParamMap2UserDlgProc* GetUserDlgProc(ClassDesc* a, ParamBlockDesc2* pbd)
    {
        return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool DrawLogo(ClassDesc* a, uint bkColor, HDC__* hDC, Box2* rect)
    {
        return false;
    }

    internal unsafe static void Destruct(MaxSDK.Util.TabOutOfRangeException* a)
    {
        // The tab exception is destroyed through its OutOfRangeException base.
        DestructOutOfRangeException((MaxSDK.Util.OutOfRangeException*)a);
    }

    internal unsafe static long Execute(ClassDesc* a, int cmd, ulong arg1, ulong arg2, ulong arg3)
    {
        // Returns 0 for every command and ignores all three arguments.
        return 0L;
    }

    internal unsafe static void Stop(RWMaxPluginGUP* a)
    {
    }

    /// <summary>
    /// Only action id 0 is handled: it opens the options dialog for ps, the object LibInitialize
    /// built, not for the GUP object a, and returns 1. Every other id returns 0 without doing
    /// anything.
    /// </summary>
    internal unsafe static int ExecuteAction(RWMaxPluginGUP* a, int id)
    {
        if (id != 0)
        {
            return 0;
        }
        ShowOptions(ps);
        return 1;
    }

    /// <summary>
    /// The GUP descriptor reports itself as public, takes its class name from string id 150,
    /// returns a constant super-class id and claims one action table.
    /// </summary>
    internal unsafe static int IsPublic(RWMaxPluginGUPClassDesc* a)
    {
        return 1;
    }

    internal unsafe static char* ClassName(RWMaxPluginGUPClassDesc* a)
    {
        return GetString(150u);
    }

    internal unsafe static uint SuperClassID(RWMaxPluginGUPClassDesc* a)
    {
        return 4320u;
    }

    internal unsafe static int NumActionTables(RWMaxPluginGUPClassDesc* a)
    {
        return 1;
    }

    internal unsafe static void Destruct(RWNamedShaders* a)
    {
        // The shader collection is destroyed as its vector, which works only while the vector is
        // the collection's first member.
        DestructNamedShaderVector((std.NamedShaderVector*)a);
    }

    /// <summary>
    /// Reads the vector's first 8 bytes as the address of element 0 and steps 88 bytes per shader.
    /// For example, index 3 lands 264 bytes past that address. No range check is made here, so the
    /// caller must keep index below the element count.
    /// </summary>
    internal unsafe static RWNamedShader* GetShader(RWNamedShaders* a, int index)
    {
        return (RWNamedShader*)(index * 88L + *(long*)a);
    }

    internal unsafe static void Deallocate(std.NamedShaderAllocator* a, RWNamedShader* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Copy-constructs a shader in place at _Pdest. A null destination is accepted and does
    /// nothing. The flag constructed is set after the copy, so a throwing copy reaches the matching
    /// placement delete, which does nothing.
    /// </summary>
    internal unsafe static void Construct(std.NamedShaderAllocator* _Alval, RWNamedShader* _Pdest, RWNamedShader* _Src)
    {
        RWNamedShader* ptr = _Pdest;
        bool constructed = false;
        try
        {
            // A null destination counts as done, so the finally block has nothing to undo.
            if (_Pdest == null)
            {
                constructed = true;
            }
            else
            {
                ConstructRWNamedShader(_Pdest, _Src);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(ptr, _Pdest);
            }
        }
    }

    /// <summary>
    /// The animation exporter reports one file extension, version 100, and an About box that shows
    /// nothing.
    /// </summary>
    internal unsafe static int ExtCount(RWSceneExportAnimation* a)
    {
        return 1;
    }

    internal unsafe static uint Version(RWSceneExportAnimation* a)
    {
        return 100u;
    }

    internal unsafe static void ShowAbout(RWSceneExportAnimation* a, HWND__* hWnd)
    {
    }

    internal unsafe static int SupportsOptions(RWSceneExportAnimation* a, int ext, uint options)
    {
        // Returns 1 only when options is exactly 1. A combined value such as 3 gets 0, so callers
        // must test one option at a time.
        return options == 1 ? 1 : 0;
    }

    internal unsafe static void Deallocate(std.AnimationNodeAllocator* a, cIAAnimationNode* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.MotionControllerAllocator* a, cIAMotionController* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.NodePtrAllocator* a, INode** _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Stores _Parg in the iterator's first 8 bytes and ignores _Pvector, so the iterator keeps no
    /// link to its container.
    /// </summary>
    internal unsafe static std.NodePtrIterator* ConstructIterator(std.NodePtrIterator* a, INode** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)a = (long)_Parg;
        return a;
    }

    internal unsafe static int SupportsOptions(SceneExport* a, int ext, uint options)
    {
        // The base exporter accepts no options for any extension.
        return 0;
    }

    internal unsafe static int IsPublic(RWSceneExportAnimationDesc* a)
    {
        return 1;
    }

    /// <summary>
    /// Allocates 24 raw bytes and constructs the exporter in place; loading is not used. A null
    /// allocation returns null without constructing. If the constructor throws,
    /// ___CxxCallUnwindDelDtor frees the block through DeleteObject and the exception carries on.
    /// </summary>
    internal unsafe static void* Create(RWSceneExportAnimationDesc* a, int loading)
    {
        RWSceneExportAnimation* ptr = (RWSceneExportAnimation*)AllocateObject(24uL);
        bool constructed = false;
        RWSceneExportAnimation* result;
        try
        {
            if (ptr != null)
            {
                result = ConstructRWSceneExportAnimation(ptr);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteObject), ptr);
            }
        }
        return result;
    }

    internal unsafe static char* ClassName(RWSceneExportAnimationDesc* a)
    {
        // Class name id 154. The category id 143 below is also used by the geometry exporter, so
        // both exporters appear under the same category text.
        return GetString(154u);
    }

    internal unsafe static uint SuperClassID(RWSceneExportAnimationDesc* a)
    {
        return 2592u;
    }

    internal unsafe static char* Category(RWSceneExportAnimationDesc* a)
    {
        return GetString(143u);
    }

    internal unsafe static void Destruct(SkinSearch.Scope.FindSkinOnStatck* a)
    {
        // Both this and the pipeline-enumerator overload destroy through the InterfaceServer base.
        DestructInterfaceServer((InterfaceServer*)a);
    }

    internal unsafe static void Destruct(GeomPipelineEnumProc* a)
    {
        DestructInterfaceServer((InterfaceServer*)a);
    }

    internal unsafe static void ResetGuid()
    {
        xg = GUID_NULL;
    }

    internal unsafe static void Destruct(msclr.interop.details.CharBuffer* a)
    {
        // The buffer's first 8 bytes hold the array address, which is passed to DeleteArray. The
        // array must therefore come from an allocation that matches DeleteArray.
        DeleteArray((void*)(*(long*)a));
    }

    internal unsafe static void GetClassName(RWMaterial* a, WStr* s)
    {
        // Overwrites s with the string for id 104. The descriptor's ClassName uses id 103, so the
        // two names can differ.
        AssignWStr(s, GetString(104u));
    }

    /// <summary>
    /// The shininess, strength and colour setters below ignore their input, and the getters return
    /// 0 at every time.
    /// </summary>
    internal unsafe static float GetShininess(RWMaterial* a, int mtlNum, int backFace)
    {
        return 0f;
    }

    internal unsafe static float GetShinStr(RWMaterial* a, int mtlNum, int backFace)
    {
        return 0f;
    }

    internal unsafe static void SetAmbient(RWMaterial* a, Color* c, int t)
    {
    }

    internal unsafe static void SetDiffuse(RWMaterial* a, Color* c, int t)
    {
    }

    internal unsafe static void SetSpecular(RWMaterial* a, Color* c, int t)
    {
    }

    internal unsafe static void SetShininess(RWMaterial* a, float v, int t)
    {
    }

    internal unsafe static void Destruct(Mtl* a)
    {
        // Only the MtlBase part is destroyed here.
        DestructMtlBase((MtlBase*)a);
    }

    internal unsafe static void Update(RWMaterial* a, int t, Interval* valid)
    {
    }

    internal unsafe static int NumSubs(RWMaterial* a)
    {
        // 17 matches NumRefs, and SubNumToRefNum returns its input unchanged, so sub-animation i
        // is reference i for i from 0 to 16. Changing one of the three means changing the other
        // two.
        return 17;
    }

    /// <summary>
    /// 9 texture map slots. With table entries stored from reference 8 on, they take references 8
    /// to 16, so changing either count needs the reference layout changed too.
    /// </summary>
    internal unsafe static int NumSubTexmaps(RWMaterial* a)
    {
        return 9;
    }

    internal unsafe static int SetDlgThing(RWMaterial* a, ParamDlg* dlg)
    {
        // Returns 0 whatever dialog is passed.
        return 0;
    }

    internal unsafe static int SubNumToRefNum(RWMaterial* a, int subNum)
    {
        return subNum;
    }

    internal unsafe static int NumRefs(RWMaterial* a)
    {
        return 17;
    }

    /// <summary>
    /// The material has no sub-materials: the count is 0, GetSubMtl returns null for any i, and
    /// SetSubMtl ignores its arguments.
    /// </summary>
    internal unsafe static int NumSubMtls(RWMaterial* a)
    {
        return 0;
    }

    internal unsafe static Mtl* GetSubMtl(RWMaterial* a, int i)
    {
        return null;
    }

    internal unsafe static void SetSubMtl(RWMaterial* a, int i, Mtl* m)
    {
    }

    internal unsafe static int BumpMapSlot(RWMaterial* a)
    {
        // Returns -1, which is outside the slot range 0 to 8 given by NumSubTexmaps.
        return -1;
    }

    /// <summary>
    /// Reports 8 as the first map reference; this is the value the host uses, and the map accessor
    /// stores from it.
    /// </summary>
    internal unsafe static int MapRefBase(RWMaterial* a)
    {
        return 8;
    }

    /// <summary>
    /// PreShade and PostShade are empty for the material.
    /// </summary>
    internal unsafe static void PreShade(RWMaterial* a, ShadeContext* sc, IReshadeFragment* pFrag)
    {
    }

    internal unsafe static void PostShade(RWMaterial* a, ShadeContext* sc, IReshadeFragment* pFrag, int* nextTexIndex, IllumParams* ip)
    {
    }

    internal unsafe static int SubTexmapOn(ISubMap* a, int i)
    {
        // Returns 1 for every i, including values outside 0 to 8.
        return 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool EvalColorStdChannel(Mtl* a, ShadeContext* sc, int stdID, Color* outClr)
    {
        // The standard-channel evaluators always return false, and outClr is not written.
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool EvalMonoStdChannel(Mtl* a, ShadeContext* sc, int stdID)
    {
        return false;
    }

    internal unsafe static int SupportsRenderElements(Mtl* a)
    {
        return 0;
    }

    internal unsafe static Interval* DisplacementValidity(Mtl* a, Interval* c, int t)
    {
        // Writes the whole int range into the caller's Interval and returns the same pointer. t is
        // ignored, so the result does not depend on time.
        ConstructInterval(c, int.MinValue, int.MaxValue);
        return c;
    }

    internal unsafe static float EvalDisplacement(Mtl* a, ShadeContext* sc)
    {
        return 0f;
    }

    internal unsafe static int SupportsShaders(Mtl* a)
    {
        return 0;
    }

    internal unsafe static int SupportsReShading(Mtl* a)
    {
        return 0;
    }

    internal unsafe static float WireSize(Mtl* a, int mtlNum, int backFace)
    {
        // The wire size is always 1, and the pixel sampler is always null.
        return 1f;
    }

    internal unsafe static Sampler* GetPixelSampler(Mtl* a, int mtlNum, int backFace)
    {
        return null;
    }

    internal unsafe static float GetSelfIllum(Mtl* a, int mtlNum, int backFace)
    {
        return 0f;
    }

    /// <summary>
    /// Returns 1 for every material and face, while GetSelfIllum above returns 0 for all of them.
    /// </summary>
    internal unsafe static int GetSelfIllumColorOn(Mtl* a, int mtlNum, int backFace)
    {
        return 1;
    }

    internal unsafe static int UpdateValidity(MtlBase* a, int t, Interval* valid)
    {
        // Returns 1 without narrowing valid, so the caller's interval keeps whatever bounds it
        // already had.
        return 1;
    }

    internal unsafe static void SetupGfxMultiMaps(MtlBase* a, int t, Material* mtl, MtlMakerCallback* cb)
    {
    }

    /// <summary>
    /// Texture display is not supported: the support query and the handle both return 0, and
    /// ActivateTexDisplay does nothing.
    /// </summary>
    internal unsafe static int SupportTexDisplay(MtlBase* a)
    {
        return 0;
    }

    internal unsafe static void ActivateTexDisplay(MtlBase* a, int onoff)
    {
    }

    internal unsafe static ulong GetActiveTexHandle(MtlBase* a, int t, TexHandleMaker* thmaker)
    {
        return 0uL;
    }

    internal unsafe static int SupportsMultiMapsInViewport(MtlBase* a)
    {
        return 0;
    }

    internal unsafe static int IsMultiMtl(MtlBase* a)
    {
        return 0;
    }

    internal unsafe static void LocalMappingsRequired(MtlBase* a, int subMtlNum, BitArray* mapreq, BitArray* bumpreq)
    {
    }

    internal unsafe static uint LocalRequirements(MtlBase* a, int subMtlNum)
    {
        return 0u;
    }

    /// <summary>
    /// Returns 1 without building anything.
    /// </summary>
    internal unsafe static int BuildMaps(MtlBase* a, int t, RenderMapsContext* rmc)
    {
        return 1;
    }

    /// <summary>
    /// The reference-target and reference-maker defaults below do nothing or return fixed answers:
    /// 0 for weak-reference persistence, 1 for IsRealDependency, IsRefTarget and
    /// CanTransferReference.
    /// </summary>
    internal unsafe static void NotifyForeignDependents(ReferenceTarget* a, int message, ReferenceMaker* hMaker)
    {
    }

    internal unsafe static void RefDeletedUndoRedo(ReferenceTarget* a)
    {
    }

    internal unsafe static void RefAdded(ReferenceTarget* a, ReferenceMaker* rm)
    {
    }

    internal unsafe static int ShouldPersistWeakRef(ReferenceMaker* a, ReferenceTarget* rtarg)
    {
        return 0;
    }

    internal unsafe static int IsRealDependency(ReferenceMaker* a, ReferenceTarget* rtarg)
    {
        return 1;
    }

    internal unsafe static int IsRefTarget(ReferenceTarget* a)
    {
        return 1;
    }

    internal unsafe static int RemapRefOnLoad(ReferenceMaker* a, int iref)
    {
        // Saved reference numbers are used unchanged when loading. The reference layout, 17
        // references with maps from 8, must therefore stay the same for saved data to load into
        // the right slots.
        return iref;
    }

    internal unsafe static int CanTransferReference(ReferenceMaker* a, int i)
    {
        return 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetMaxScriptName(Animatable* a, [MarshalAs(UnmanagedType.U1)] bool used_as_rhs_value, WStr* objectSpecifiedName)
    {
        // Always returns false, and objectSpecifiedName is not touched.
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsParamBlockDesc2Used(Animatable* a, ParamBlockDesc2* desc)
    {
        // Reports every descriptor as used.
        return true;
    }

    internal unsafe static int SpecifySaveReferences(ReferenceMaker* a)
    {
        return 1;
    }

    internal unsafe static void GetSystemNodes(Animatable* a, INodeTab* nodes, SysNodeContext Context)
    {
    }

    internal unsafe static void FreeCaches(Animatable* a)
    {
    }

    internal unsafe static int SubAnimSetKeyBufferPresent(Animatable* a, int subNum)
    {
        return 0;
    }

    internal unsafe static long TrackParamsProc(Animatable* a, HWND__* hwnd, uint message, ulong wParam, long lParam)
    {
        return 0L;
    }

    internal unsafe static ParamDimension* GetParamDimension(Animatable* a, int i)
    {
        // Dereferences the import slot __imp_defaultDim once to reach the shared default
        // dimension. The same object is returned for every i.
        return (ParamDimension*)(*(long*)__imp_defaultDim);
    }

    /// <summary>
    /// The track-view methods from here to ReleaseUI ignore their arguments and return fixed
    /// values. The non-zero constants, such as 4 for the hit tests and 2 for the track paint calls,
    /// are passed to the host unchanged.
    /// </summary>
    internal unsafe static int GetSubCurveInfo(Animatable* a, int subNum, ParamDimensionBase* dim, float* min, float* max, uint flags)
    {
        return 0;
    }

    internal unsafe static int GetCurveInfo(Animatable* a, ParamDimensionBase* dim, float* min, float* max, uint flags)
    {
        return 0;
    }

    internal unsafe static int NumKeys(Animatable* a)
    {
        return 0;
    }

    internal unsafe static void EditTrackParams(Animatable* a, int t, ParamDimensionBase* dim, char* pname, HWND__* hParent, IObjParam* ip, uint flags)
    {
    }

    internal unsafe static int HitTestSubFCurves(Animatable* a, int subNum, ParamDimensionBase* dim, TrackHitTab* hits, Box2* rcHit, Box2* rcGraph, float tzoom, int tscroll, float vzoom, int vscroll, uint flags)
    {
        return 4;
    }

    internal unsafe static int PaintSubFCurves(Animatable* a, int subNum, ParamDimensionBase* dim, HDC__* hdc, Box2* rcGraph, Box2* rcPaint, float tzoom, int tscroll, float vzoom, int vscroll, uint flags)
    {
        return 0;
    }

    internal unsafe static int HitTestFCurves(Animatable* a, ParamDimensionBase* dim, TrackHitTab* hits, Box2* rcHit, Box2* rcGraph, float tzoom, int tscroll, float vzoom, int vscroll, uint flags)
    {
        return 4;
    }

    internal unsafe static int PaintFCurves(Animatable* a, ParamDimensionBase* dim, HDC__* hdc, Box2* rcGraph, Box2* rcPaint, float tzoom, int tscroll, float vzoom, int vscroll, uint flags)
    {
        return 0;
    }

    internal unsafe static int PaintSubTrack(Animatable* a, int subNum, ParamDimensionBase* dim, HDC__* hdc, Box2* rcTrack, Box2* rcPaint, float zoom, int scroll, uint flags)
    {
        return 2;
    }

    internal unsafe static int PaintTrack(Animatable* a, ParamDimensionBase* dim, HDC__* hdc, Box2* rcTrack, Box2* rcPaint, float zoom, int scroll, uint flags)
    {
        return 2;
    }

    internal unsafe static int HitTestTrack(Animatable* a, TrackHitTab* hits, Box2* rcHit, Box2* rcTrack, float zoom, int scroll, uint flags)
    {
        return 2;
    }

    internal unsafe static int GetTrackVSpace(Animatable* a, int lineHeight)
    {
        return 1;
    }

    internal unsafe static void PasteSubTrack(Animatable* a, int subNum, TrackClipObject* cobj, Interval iv, uint flags)
    {
    }

    internal unsafe static TrackClipObject* CopySubTrack(Animatable* a, int subNum, Interval iv, uint flags)
    {
        return null;
    }

    internal unsafe static int CanPasteSubTrack(Animatable* a, int subNum, TrackClipObject* cobj, Interval iv, uint flags)
    {
        return 0;
    }

    internal unsafe static int CanCopySubTrack(Animatable* a, int subNum, Interval iv, uint flags)
    {
        return 0;
    }

    internal unsafe static void PasteTrack(Animatable* a, TrackClipObject* cobj, Interval iv, uint flags)
    {
    }

    internal unsafe static TrackClipObject* CopyTrack(Animatable* a, Interval iv, uint flags)
    {
        return null;
    }

    internal unsafe static int CanPasteTrack(Animatable* a, TrackClipObject* cobj, Interval iv, uint flags)
    {
        return 0;
    }

    internal unsafe static int CanCopyTrack(Animatable* a, Interval iv, uint flags)
    {
        return 0;
    }

    internal unsafe static void DeleteTrackSelection(Animatable* a)
    {
    }

    internal unsafe static void SetSelKeyTime(Animatable* a, int t)
    {
    }

    internal unsafe static int NumSelKeys(Animatable* a)
    {
        return 0;
    }

    internal unsafe static void DragCurveKey(Animatable* a, TrackHitRecord hit, ParamDimensionBase* dim, Box2* rcGraph, float tzoom, int tscroll, float vzoom, int vscroll, int dx, int dy, uint flags)
    {
    }

    internal unsafe static int ApplyKeyExpression(Animatable* a, ParamDimension* dim, char* timeExpr, char* valExpr, uint flags)
    {
        return 0;
    }

    internal unsafe static void SetCurveKey(Animatable* a, int t, float val, uint flags)
    {
    }

    internal unsafe static int GetCurveKey(Animatable* a, int* t, float* val, uint flags)
    {
        // Returns 1 without writing t or val, so the caller keeps the values it passed in.
        return 1;
    }

    internal unsafe static int SubAnimHasKeys(Animatable* a, int subNum)
    {
        return 0;
    }

    internal unsafe static int NumSelectedCurves(Animatable* a)
    {
        return 0;
    }

    internal unsafe static void SelectKeys(Animatable* a, int sel)
    {
    }

    internal unsafe static void ScaleKeyValues(Animatable* a, ParamDimensionBase* dim, float origin, float scale, uint flags)
    {
    }

    internal unsafe static void OffsetKeyValues(Animatable* a, ParamDimensionBase* dim, float delta, uint flags)
    {
    }

    internal unsafe static void FlagKey(Animatable* a, int t, uint flags)
    {
    }

    internal unsafe static void OffsetKeys(Animatable* a, int offset)
    {
    }

    internal unsafe static int FlagKeyIndex(Animatable* a)
    {
        return 0;
    }

    internal unsafe static int GetSelKeyIndex(Animatable* a)
    {
        // Both this and GetTimeAtKey return -1 and keep no key state.
        return -1;
    }

    internal unsafe static void DeleteHitKey(Animatable* a, TrackHitRecord hit)
    {
    }

    internal unsafe static int IsKeySelected(Animatable* a, int i)
    {
        return 0;
    }

    internal unsafe static void SelectKeyByIndex(Animatable* a, int i, int sel)
    {
    }

    internal unsafe static void SelectSubKeys(Animatable* a, int subNum, int sel)
    {
    }

    internal unsafe static void SelectSubCurve(Animatable* a, int subNum, TrackHitTab* sel, uint flags)
    {
    }

    internal unsafe static void SelectCurve(Animatable* a, TrackHitTab* sel, uint flags)
    {
    }

    internal unsafe static void DeleteKeyByIndex(Animatable* a, int index)
    {
    }

    internal unsafe static void DeleteKeys(Animatable* a, uint flags)
    {
    }

    internal unsafe static int IsAnimated(Animatable* a)
    {
        return 0;
    }

    internal unsafe static void InsertTime(Animatable* a, int ins, int amount)
    {
    }

    internal unsafe static void ScaleTime(Animatable* a, Interval iv, float s)
    {
    }

    internal unsafe static void DeleteTime(Animatable* a, Interval iv, uint flags)
    {
    }

    internal unsafe static void ReverseTime(Animatable* a, Interval iv, uint flags)
    {
    }

    internal unsafe static void EditTimeRange(Animatable* a, Interval range, uint flags)
    {
    }

    internal unsafe static int GetKeySelState(Animatable* a, BitArray* sel, Interval range, uint flags)
    {
        return 0;
    }

    internal unsafe static int GetKeyTimes(Animatable* a, TimeValueTab* times, Interval range, uint flags)
    {
        return 0;
    }

    internal unsafe static int IsKeyAtTime(Animatable* a, int t, uint flags)
    {
        return 0;
    }

    internal unsafe static void DeleteKeyAtTime(Animatable* a, int t)
    {
    }

    internal unsafe static void CopyKeysFromTime(Animatable* a, int src, int dst, uint flags)
    {
    }

    internal unsafe static int GetNextKeyTime(Animatable* a, int t, uint flags, int* nt)
    {
        return 0;
    }

    internal unsafe static int GetTimeAtKey(Animatable* a, int t)
    {
        return -1;
    }

    internal unsafe static int GetKeyTime(Animatable* a, int index)
    {
        return 0;
    }

    internal unsafe static int GetActiveSubIndex(Animatable* a)
    {
        return -1;
    }

    internal unsafe static int HasKeyAtTime(Animatable* a, int t)
    {
        return 0;
    }

    internal unsafe static int NumKeysAtTime(Animatable* a, int t, uint flags)
    {
        return 0;
    }

    internal unsafe static Animatable* SubAnim(Animatable* a, int i)
    {
        return null;
    }

    internal unsafe static int NumSubs(Animatable* a)
    {
        return 0;
    }

    internal unsafe static int CanCopyAnim(Animatable* a)
    {
        return 1;
    }

    internal unsafe static int CanMakeUnique(Animatable* a)
    {
        return 1;
    }

    internal unsafe static uint SubAnimFlags(Animatable* a, int subNum)
    {
        // Returns the same flag value 16 for every subNum.
        return 16u;
    }

    internal unsafe static void SubAnimCopy(Animatable* a, int i)
    {
    }

    internal unsafe static int SubAnimPaste(Animatable* a, int i)
    {
        return 0;
    }

    internal unsafe static int CanAssignController(Animatable* a, int subAnim)
    {
        return 1;
    }

    internal unsafe static int AssignController(Animatable* a, Animatable* control, int subAnim)
    {
        return 0;
    }

    internal unsafe static int HasSubElements(Animatable* a)
    {
        return 0;
    }

    internal unsafe static int IsTimeRangeLocked(Animatable* a)
    {
        return 0;
    }

    internal unsafe static int IsSelectionFiltered(Animatable* a)
    {
        return 0;
    }

    internal unsafe static void BeginEditParams(Animatable* a, IObjParam* ip, uint flags, Animatable* next)
    {
    }

    internal unsafe static void EndEditParams(Animatable* a, IObjParam* ip, uint flags, Animatable* prev)
    {
    }

    internal unsafe static void ReleaseUI(Animatable* a)
    {
    }

    internal unsafe static IReshading.ReshadeRequirements GetReshadeRequirements(IReshading* a)
    {
        // Always reports RR_NeedPreshade, while the PreShade and PostShade bodies beside it are
        // empty.
        return IReshading.ReshadeRequirements.RR_NeedPreshade;
    }

    internal unsafe static void PreShade(IReshading* a, ShadeContext* sc, IReshadeFragment* pFrag)
    {
    }

    internal unsafe static void PostShade(IReshading* a, ShadeContext* sc, IReshadeFragment* pFrag, int* nextTexIndex, IllumParams* ip)
    {
    }

    internal unsafe static HINSTANCE__* HInstance(RWMaterialClassDesc* a)
    {
        // Returns the module-wide hInstance for the material descriptor.
        return hInstance;
    }

    internal unsafe static int IsPublic(RWMaterialClassDesc* a)
    {
        return 1;
    }

    /// <summary>
    /// Allocates 328 raw bytes and constructs the material in place. Unlike the exporter Create
    /// methods, it passes the descriptor, cast to ClassDesc2, and the loading flag on to the
    /// constructor. Constructor failure frees the block through DeleteObject.
    /// </summary>
    internal unsafe static void* Create(RWMaterialClassDesc* a, int loading)
    {
        RWMaterial* ptr = (RWMaterial*)AllocateObject(328uL);
        bool constructed = false;
        RWMaterial* result;
        try
        {
            if (ptr != null)
            {
                result = ConstructRWMaterial(ptr, (ClassDesc2*)a, loading);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteObject), ptr);
            }
        }
        return result;
    }

    internal unsafe static char* ClassName(RWMaterialClassDesc* a)
    {
        // The material class name comes from id 103, and SuperClassID below returns a constant.
        return GetString(103u);
    }

    internal unsafe static uint SuperClassID(RWMaterialClassDesc* a)
    {
        return 3072u;
    }

    /// <summary>
    /// Like the animation exporter, the geometry exporter reports one extension, version 100, and
    /// an About box that shows nothing.
    /// </summary>
    internal unsafe static int ExtCount(RWSceneExportGeometry* a)
    {
        return 1;
    }

    internal unsafe static uint Version(RWSceneExportGeometry* a)
    {
        return 100u;
    }

    internal unsafe static void ShowAbout(RWSceneExportGeometry* a, HWND__* hWnd)
    {
    }

    internal unsafe static void Destruct(std.MaterialSet* a)
    {
        // Each set is destroyed as the tree that begins it; the object set below works the same
        // way.
        DestructMaterialTree((std.MaterialTree*)a);
    }

    internal unsafe static void Destruct(std.ObjectSet* a)
    {
        DestructObjectTree((std.ObjectTree*)a);
    }

    internal unsafe static int SupportsOptions(RWSceneExportGeometry* a, int ext, uint options)
    {
        // Same rule as the animation exporter: only options exactly equal to 1 gives 1.
        return options == 1 ? 1 : 0;
    }

    /// <summary>
    /// Writes through the form's static Instance, so the form must exist, via
    /// RWExporterForm.Initialise, before logging starts. DoEvents then runs queued window messages,
    /// which can call other UI handlers before this method returns.
    /// </summary>
    internal unsafe static void WriteLog(string line)
    {
        RWMaxPluginNET.RWExporterForm.Instance.WriteLine(line);
        System.Windows.Forms.Application.DoEvents();
    }

    /// <summary>
    /// Stores offset in the first 4 bytes as an int with the same bits. For example, 3,000,000,000
    /// is stored as -1,294,967,296 and reads back unchanged as uint. The BlockOffset overload does
    /// the same.
    /// </summary>
    internal unsafe static ChunkOffset* InitOffset(ChunkOffset* a, uint offset)
    {
        *(int*)a = (int)offset;
        return a;
    }

    internal unsafe static BlockOffset* InitOffset(BlockOffset* a, uint offset)
    {
        *(int*)a = (int)offset;
        return a;
    }

    /// <summary>
    /// Reads the vector's first 8 bytes as the address of element 0 and steps 260 bytes per
    /// instance; _Pos 2 lands 520 bytes in. No range check is made here.
    /// </summary>
    internal unsafe static cIGInstance* At(std.InstanceVector* a, ulong _Pos)
    {
        return (cIGInstance*)((long)(_Pos * 260uL) + *(long*)a);
    }

    /// <summary>
    /// Same pattern with a 52-byte step per matrix, so _Pos 2 is 104 bytes past element 0. No range
    /// check is made here either.
    /// </summary>
    internal unsafe static Matrix3* At(std.MatrixVector* a, ulong _Pos)
    {
        return (Matrix3*)((long)(_Pos * 52uL) + *(long*)a);
    }

    /// <summary>
    /// Copies the vector's first pointer into c and returns c, so the iterator starts at element 0.
    /// </summary>
    internal unsafe static std.PointerVectorIterator* Begin(std.PointerVector* a, std.PointerVectorIterator* c)
    {
        *(long*)c = *(long*)a;
        return c;
    }

    /// <summary>
    /// Equality compares only the stored node pointers. Iterators from different containers are
    /// equal only if they hold the same address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorEquals(std.NodePtrIterator* a, std.NodePtrIterator* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorEquals(std.MaterialSetIterator* a, std.MaterialSetIterator* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorEquals(std.ObjectSetIterator* a, std.ObjectSetIterator* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal unsafe static void Deallocate(std.VertexAllocator* a, cIGVertex* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.TriangleAllocator* a, cIGTriangle* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Orders materials by pointer address as an unsigned number. The iteration order of the set
    /// follows where the objects sit in memory, so it can differ between runs with the same scene.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool Less(std.MaterialLess* a, Mtl** _Left, Mtl** _Right)
    {
        return (ulong)(*(long*)_Left) < (ulong)(*(long*)_Right);
    }

    /// <summary>
    /// Objects are ordered by address in the same way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool Less(std.ObjectLess* a, Object** _Left, Object** _Right)
    {
        return (ulong)(*(long*)_Left) < (ulong)(*(long*)_Right);
    }

    /// <summary>
    /// The iterator's first 8 bytes are the current tree node. The object-tree overload below reads
    /// the same way.
    /// </summary>
    internal unsafe static std.MaterialTreeValue._Node* GetNode(std.MaterialTreeConstIterator* a)
    {
        return (std.MaterialTreeValue._Node*)(*(long*)a);
    }

    internal unsafe static std.ObjectTreeValue._Node* GetNode(std.ObjectTreeConstIterator* a)
    {
        return (std.ObjectTreeValue._Node*)(*(long*)a);
    }

    internal unsafe static void Deallocate(std.InstanceAllocator* a, cIGInstance* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.MatrixAllocator* a, Matrix3* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.GeomAllocator* a, cIGGeom* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.MaterialAllocator* a, cIGMaterial* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.GeometryLODAllocator* a, cIGGeometryLOD* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.GenericSceneItemAllocator* a, cIGGenericSceneItem* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.MaterialNodeAllocator* a, std.MaterialTreeValue._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.ObjectNodeAllocator* a, std.ObjectTreeValue._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal unsafe static void Deallocate(std.BoneAllocator* a, cIGBone* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The left link sits at offset 0 of the node, so the node pointer itself is reused as the
    /// link's address.
    /// </summary>
    internal unsafe static std.MaterialTreeValue._Node** LeftLink(std.MaterialTreeValue._Node* _Pnode)
    {
        return (std.MaterialTreeValue._Node**)_Pnode;
    }

    internal unsafe static std.ObjectTreeValue._Node** LeftLink(std.ObjectTreeValue._Node* _Pnode)
    {
        return (std.ObjectTreeValue._Node**)_Pnode;
    }

    /// <summary>
    /// The set iterator is passed as the tree's const iterator, which relies on both types sharing
    /// one layout. a is returned so that calls can be chained.
    /// </summary>
    internal unsafe static std.MaterialSetIterator* PreIncrement(std.MaterialSetIterator* a)
    {
        IncrementMaterialTreeIterator((std.MaterialTreeConstIterator*)a);
        return a;
    }

    internal unsafe static std.ObjectSetIterator* PreIncrement(std.ObjectSetIterator* a)
    {
        IncrementObjectTreeIterator((std.ObjectTreeConstIterator*)a);
        return a;
    }

    /// <summary>
    /// The key is the value's first field, so the value pointer is cast directly.
    /// </summary>
    internal unsafe static Mtl** KeyOf(std.MaterialKey* _Val)
    {
        return (Mtl**)_Val;
    }

    internal unsafe static Object** KeyOf(std.ObjectKey* _Val)
    {
        return (Object**)_Val;
    }

    internal unsafe static std.MaterialSetIterator* PreDecrement(std.MaterialSetIterator* a)
    {
        DecrementMaterialTreeIterator((std.MaterialTreeConstIterator*)a);
        return a;
    }

    internal unsafe static std.ObjectSetIterator* PreDecrement(std.ObjectSetIterator* a)
    {
        DecrementObjectTreeIterator((std.ObjectTreeConstIterator*)a);
        return a;
    }

    internal unsafe static int IsPublic(RWSceneExportGeometryDesc* a)
    {
        return 1;
    }

    /// <summary>
    /// Allocates 8 raw bytes for the geometry exporter and follows the same construct-or-free
    /// pattern as the other Create methods; loading is not used.
    /// </summary>
    internal unsafe static void* Create(RWSceneExportGeometryDesc* a, int loading)
    {
        RWSceneExportGeometry* ptr = (RWSceneExportGeometry*)AllocateObject(8uL);
        bool constructed = false;
        RWSceneExportGeometry* result;
        try
        {
            if (ptr != null)
            {
                result = ConstructRWSceneExportGeometry(ptr);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteObject), ptr);
            }
        }
        return result;
    }

    internal unsafe static char* ClassName(RWSceneExportGeometryDesc* a)
    {
        // Class name id 142, with category 143 shared with the animation exporter.
        return GetString(142u);
    }

    internal unsafe static uint SuperClassID(RWSceneExportGeometryDesc* a)
    {
        return 2592u;
    }

    internal unsafe static char* Category(RWSceneExportGeometryDesc* a)
    {
        return GetString(143u);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        // uint.MaxValue is the sentinel for "not set". Managed code is allowed when the DllMain
        // reason is unset or the vcclrit reason is set. Otherwise it is allowed unless the DllMain
        // reason is 0 or 1, so a reason of 2 gives true and 1 gives false.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
    }

    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        // Always throws, and keeps both the exception that stopped the load and the one raised
        // while cleaning up.
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        // Adds the handler to the shared uninitializer. InitializeUninitializer registers
        // DomainUnload through this method.
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal unsafe static int DoNothing(void* cookie)
    {
        // The cookie is ignored and the result is always 0.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInitializationNeeded()
    {
        // Initialisation is needed in two cases: the module has per-process initialisation that has
        // not run, or it has native initialisation that has not run and native startup has not begun.
        return (HasPerProcessInitialization() && !DefaultDomainInitializedPerProcess) || (HasNativeInitialization() && !DefaultDomainInitializedNative && __native_startup_state == __enative_startup_state.__uninitialized);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsUninitializationNeeded()
    {
        // Only reports DefaultDomainNeedsUninitialization; nothing is changed.
        return DefaultDomainNeedsUninitialization;
    }

    /// <summary>
    /// The Reset methods from here down set each progress flag to its starting value, so that a
    /// later start-up pass begins from NotStarted, 0 or false.
    /// </summary>
    internal static void ResetInitialized()
    {
        Initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        Uninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        IsDefaultDomain = false;
    }

    internal static void ResetInitializedVtables()
    {
        InitializedVtables = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetInitializedNative()
    {
        InitializedNative = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetInitializedPerProcess()
    {
        InitializedPerProcess = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetInitializedPerAppDomain()
    {
        InitializedPerAppDomain = CrtImplementationDetails.Progress.State.NotStarted;
    }

    [SecurityCritical]
    internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* a)
    {
        // The failure message is stored before the work starts. If InitializeDefaultDomain throws,
        // InitializeLanguageSupport reports this text.
        AssignGCRoot((GCRootString*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* a)
    {
        // Same pattern: the message is set first, then DomainUnload is registered for the unload
        // events.
        AssignGCRoot((GCRootString*)a, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(DomainUnload);
    }

    [SecurityCritical]
    internal static void UninitializeAppDomain()
    {
        // Runs the app-domain exit callbacks.
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks, then resets the flags so a later load can initialise again. The C
    /// runtime is shut down only when DefaultDomainStartedNativeRuntime is set, and native startup
    /// state goes back to uninitialized with it.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int UninitializeDefaultDomain(void* cookie)
    {
        // The exit callbacks run while the flags still show the module as set up; the flags are
        // reset only afterwards.
        _exit_callback();
        DefaultDomainInitializedPerProcess = false;
        if (DefaultDomainStartedNativeRuntime)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            DefaultDomainStartedNativeRuntime = false;
        }
        DefaultDomainInitializedNative = false;
        return 0;
    }

    /// <summary>
    /// Runs once per domain: it requires Initialized, and the exchange on Uninitialized lets only
    /// the first caller through. The app domain exit list always runs; UninitializeAfterLastDomain
    /// runs only when the count InitializedDomainCount drops to zero.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        // The second of two unload events sees Uninitialized already 1 and returns without
        // touching the count.
        if (Initialized != 0 && Interlocked.Exchange(ref Uninitialized, 1) == 0)
        {
            // The decrement comes before the app-domain teardown, and its result alone decides
            // whether this is the last domain. For example, a count of 2 becomes 1 and the final
            // teardown is skipped.
            bool lastDomain = Interlocked.Decrement(ref InitializedDomainCount) == 0;
            UninitializeAppDomain();
            if (lastDomain)
            {
                UninitializeAfterLastDomain();
            }
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void Cleanup(CrtImplementationDetails.LanguageSupport* a, Exception innerException)
    {
        // Repeats the DomainUnload sequence without the Initialized and Uninitialized gate. It is
        // only reached after InitializeLanguageSupport has raised the count.
        try
        {
            bool lastDomain = Interlocked.Decrement(ref InitializedDomainCount) == 0;
            UninitializeAppDomain();
            if (lastDomain)
            {
                UninitializeAfterLastDomain();
            }
        }
        catch (Exception nestedException)
        {
            // Any failure during cleanup is wrapped together with the original exception.
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            // The untyped catch handles thrown values that are not Exception objects, passing null
            // as the nested exception.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    internal unsafe static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* a)
    {
        // A LanguageSupport starts with a GCRootString, which holds the current failure message.
        ConstructGCRoot((GCRootString*)a);
        return a;
    }

    [SecurityCritical]
    internal unsafe static void DestructLanguageSupport(CrtImplementationDetails.LanguageSupport* a)
    {
        // Frees the message root. The struct must not be used after this call.
        DestructGCRoot((GCRootString*)a);
    }

    /// <summary>
    /// The increment of InitializedDomainCount sits in a constrained finally, so it cannot be
    /// interrupted between the count and the active flag; Cleanup then runs only when the count was
    /// really taken.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* a)
    {
        bool active = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            AssignGCRoot((GCRootString*)a, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref InitializedDomainCount);
                active = true;
            }
            // Runs only after the count has been taken, so any failure inside is undone by
            // Cleanup.
            RunInitializationSteps(a);
        }
        catch (Exception exceptionInfo)
        {
            if (active)
            {
                Cleanup(a, exceptionInfo);
            }
            // Reads back whichever message the last phase stored, so the load error names the
            // phase that failed.
            ThrowModuleLoadException(GetGCRootTarget((GCRootString*)a), exceptionInfo);
        }
        catch
        {
            if (active)
            {
                Cleanup(a, null);
            }
            ThrowModuleLoadException(GetGCRootTarget((GCRootString*)a), null);
        }
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static GCRootString* ConstructGCRoot(GCRootString* a)
    {
        *(long*)a = (long)(IntPtr)GCHandle.Alloc(null);
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void DestructGCRoot(GCRootString* a)
    {
        // Frees the handle, then writes 0 into the slot so that no stale handle value is left
        // behind.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
        handle.Free();
        *(long*)a = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static GCRootString* AssignGCRoot(GCRootString* a, string t)
    {
        // Replaces the handle's target with t. The string stays reachable until the next
        // assignment or DestructGCRoot.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)a);
        handle.Target = t;
        return a;
    }

    [SecuritySafeCritical]
    internal unsafe static string GetGCRootTarget(GCRootString* a)
    {
        // Returns the stored string; it is null until AssignGCRoot has run.
        return (string)((GCHandle)new IntPtr(*(long*)a)).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ValueType GetLockHandle()
    {
        // Returns the GCHandle boxed as a ValueType, or null when no handle is stored.
        if (LockHandle != null)
        {
            return GCHandle.FromIntPtr(new IntPtr(LockHandle));
        }
        return null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void SetLockObject(object value)
    {
        LockHandle = null;
        // LockHandle is cleared before StoreLockObject is called.
        StoreLockObject(value);
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLockInitialized()
    {
        // The lock counts as present whenever GetLockObject returns something other than null.
        return GetLockObject() != null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void AddLockRef()
    {
        // On the first call no lock exists, so one is created, the count goes from 0 to 1, and the
        // new object is kept. A second call finds the lock and raises the count to 2.
        if (!IsLockInitialized())
        {
            SetLockObject(new object());
            LockRefCount = 0;
        }
        LockRefCount++;
    }

    /// <summary>
    /// At zero references DestroyLockObject runs. The count is not guarded against going below zero,
    /// so each RemoveLockRef must match one AddLockRef.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void RemoveLockRef()
    {
        LockRefCount--;
        if (LockRefCount == 0)
        {
            DestroyLockObject();
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void EnterLock()
    {
        // EnterLock needs the lock object to exist, and the same thread must later call ExitLock.
        // TryEnterLock checks that the lock exists before entering.
        Monitor.Enter(GetLockObject());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void ExitLock()
    {
        Monitor.Exit(GetLockObject());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryEnterLock()
    {
        // Returns false without entering when there is no lock object; TryExitLock below follows
        // the same rule.
        bool result = false;
        if (IsLockInitialized())
        {
            EnterLock();
            result = true;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryExitLock()
    {
        bool result = false;
        if (IsLockInitialized())
        {
            ExitLock();
            result = true;
        }
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool InitializeLock()
    {
        // Each call adds one reference, so every successful InitializeLock needs one ReleaseLock
        // to balance the count.
        AddLockRef();
        return IsLockInitialized();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void ReleaseLock()
    {
        // Removes one reference. The lock object is destroyed once the count reaches 0.
        RemoveLockRef();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        // If the lock cannot be set up, this returns 0 and leaves the managed exit-list fields
        // unchanged.
        int result = 0;
        if (InitializeLock())
        {
            // 256 bytes from AllocHGlobal hold 32 entries of 8 bytes each. The block's address is
            // kept encoded, and setting end equal to begin marks the list as empty.
            __onexitbegin_m = (delegate*<void>*)EncodePointer(Marshal.AllocHGlobal(256).ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32uL;
            result = 1;
        }
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        // Unlike _initatexit_m, this returns 1 even when the lock cannot be set up, in which case
        // the app-domain list fields stay unset.
        if (InitializeLock())
        {
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(Marshal.AllocHGlobal(256).ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // Returns the handle of the module that contains ThisModule, which is where
        // ResolveMethodPointer looks up tokens.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        // The incoming pointer's value is cut to an int and used as a metadata token in this
        // module. The resolved method's function pointer is returned.
        RuntimeMethodHandle method = GetThisModuleHandle().ResolveMethodHandle((int)(IntPtr)methodToken);
        return (delegate*<void*>)method.GetFunctionPointer().ToPointer();
    }
}
