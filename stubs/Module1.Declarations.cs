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

    internal enum __enative_startup_state { __uninitialized }

    internal unsafe static RWMaxPlugin* ps;
    internal unsafe static HINSTANCE__* hInstance;
    internal static _GUID xg;
    internal static _GUID GUID_NULL;
    internal unsafe static void* __imp_defaultDim;
    internal static bool ajb;
    internal static bool ajd;
    internal static bool aje;
    internal static bool aji;
    internal static int ajf;
    internal static ulong ajp;
    internal unsafe static delegate*<void>* ajq;
    internal unsafe static delegate*<void>* ajr;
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
    internal unsafe static extern RWMaxPlugin* anz(RWMaxPlugin* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aoi(RWMaxPlugin* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void aoj(RWMaxPlugin* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void arp(std.NamedShaderVector* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void arx(RWNamedShader* p0, RWNamedShader* p1);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RWSceneExportAnimation* ase(RWSceneExportAnimation* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RWMaterial* avr(RWMaterial* p0, ClassDesc2* p1, int p2);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern RWSceneExportGeometry* bdm(RWSceneExportGeometry* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void bfp(std.MaterialTree* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void bfs(std.ObjectTree* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void bjc(std.MaterialTreeConstIterator* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void bjd(std.ObjectTreeConstIterator* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void bke(std.MaterialTreeConstIterator* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void bkf(std.ObjectTreeConstIterator* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool blu();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool blv();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void bly();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void bmm(CrtImplementationDetails.LanguageSupport* p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void bmp();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void bnc(object p0);

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern object bnd();

    [DllImport(NativeImage, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void bne();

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
