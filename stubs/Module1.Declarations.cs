// The declarations that the plug-in's decompiled native module (src/Module1.cs) uses and
// does not hold: its native image, its global fields and the native functions it calls. The natives
// are thunks into that image, which is not on these machines; nothing here calls them.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    // The plug-in's own native image, where the thunks of Module1.cs are exported.
    internal const string NativeImage = "RWMaxPluginNative.dll";

    /// <summary>
    /// Only __uninitialized exists here; the C runtime's startup state also has __initializing and
    /// __initialized.
    /// </summary>
    internal enum __enative_startup_state { __uninitialized }

    internal unsafe static RWMaxPlugin* ps;
    internal unsafe static HINSTANCE__* hInstance;
    /// <summary>
    /// _GUID is empty in these declarations, so xg and GUID_NULL hold none of the 16 bytes of a
    /// Win32 GUID.
    /// </summary>
    internal static _GUID xg;
    internal static _GUID GUID_NULL;
    internal unsafe static void* __imp_defaultDim;
    internal static bool DefaultDomainInitializedPerProcess;
    internal static bool DefaultDomainNeedsUninitialization;
    internal static bool DefaultDomainInitializedNative;
    internal static bool DefaultDomainStartedNativeRuntime;
    internal static int InitializedDomainCount;
    internal static ulong __exit_list_size_m;
    internal unsafe static delegate*<void>* __onexitbegin_m;
    internal unsafe static delegate*<void>* __onexitend_m;
    internal static uint __native_dllmain_reason;
    internal static uint __native_vcclrit_reason;
    internal static __enative_startup_state __native_startup_state;

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern char* GetString(uint p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RWMaxPlugin* ConstructRWMaxPlugin(RWMaxPlugin* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructRWMaxPlugin(RWMaxPlugin* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void UpdateLogLevel(RWMaxPlugin* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructNamedShaderVector(std.NamedShaderVector* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ConstructRWNamedShader(RWNamedShader* p0, RWNamedShader* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RWSceneExportAnimation* ConstructRWSceneExportAnimation(RWSceneExportAnimation* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RWMaterial* ConstructRWMaterial(RWMaterial* p0, ClassDesc2* p1, int p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RWSceneExportGeometry* ConstructRWSceneExportGeometry(RWSceneExportGeometry* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructMaterialTree(std.MaterialTree* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestructObjectTree(std.ObjectTree* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void IncrementMaterialTreeIterator(std.MaterialTreeConstIterator* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void IncrementObjectTreeIterator(std.ObjectTreeConstIterator* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DecrementMaterialTreeIterator(std.MaterialTreeConstIterator* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DecrementObjectTreeIterator(std.ObjectTreeConstIterator* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool HasPerProcessInitialization();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool HasNativeInitialization();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void InitializeDefaultDomain();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void RunInitializationSteps(CrtImplementationDetails.LanguageSupport* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void UninitializeAfterLastDomain();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void StoreLockObject(object p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern object GetLockObject();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyLockObject();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _app_exit_callback();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _exit_callback();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ___CxxCallUnwindDelDtor(delegate*<void*, void> p0, void* p1);
}

namespace CrtImplementationDetails
{
    // Names the plug-in's own module, whose method tokens Module1.ResolveMethodPointer resolves.
    internal class ThisModule { }
}
