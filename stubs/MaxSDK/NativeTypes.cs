// Bare names of the native types that the plug-in's decompiled native module (Module1.cs) points at:
// host SDK types, Win32 and C runtime types, and the native module's own containers. Nothing here has a
// layout or behaviour; Module1 only names them. The C++/CLI runtime's managed types at the end are real.
using System;

/// <summary>
/// Empty here; in Win32 this struct holds pointers to an exception record and a context record.
/// </summary>
public struct _EXCEPTION_POINTERS { }
/// <summary>
/// Empty here, so sizeof gives 1 byte, unlike the Win32 GUID, which holds 16 bytes in Data1 to
/// Data4.
/// </summary>
public struct _GUID { }
public struct _iobuf { }
public struct _s__ThrowInfo { }
public struct ActionCallback { }
public struct ActionDescription { }
public struct ActionTable { }
public struct BaseInterface { }
public struct BitArray { }
public struct BlockOffset { }
public struct Box2 { }
public struct ChunkOffset { }
public struct cIAAnimationNode { }
public struct cIAMotionController { }
public struct cIGBone { }
public struct cIGDataBlock { }
public struct cIGGenericSceneItem { }
public struct cIGGeom { }
public struct cIGGeometryLOD { }
public struct cIGInstance { }
public struct cIGMaterial { }
public struct cIGTriangle { }
public struct CStr { }
public struct GCRootString { }
public struct GeomPipelineEnumProc { }
public struct HACCEL__ { }
public struct HDC__ { }
public struct HINSTANCE__ { }
public struct HWND__ { }
public struct IAutoMParamDlg { }
public struct ILoad { }
public struct IMenu { }
public struct IMenuItem { }
public struct IMtlParams { }
public struct INode { }
public struct INodeTab { }
public struct Interface { }
public struct Interface_ID { }
public struct InterfaceServer { }
public struct IObjParam { }
public struct ISave { }
public struct Manipulator { }
public struct Material { }
public struct Matrix3 { }
public struct Mesh { }
public struct MtlDADMgr { }
public struct MtlMakerCallback { }
public struct ParamDimension { }
public struct ParamDimensionBase { }
public struct PB2ValueTab { }
public struct Point3 { }
public struct Quat { }
public struct RefResult { }
public struct RenderMapsContext { }
public struct RVertex { }
public struct Sampler { }
public struct SysNodeContext { }
public struct tagACTCTX_SECTION_KEYED_DATA { }
public struct tagACTCTXW { }
/// <summary>
/// Empty here; the Win32 RECT holds four LONG fields: left, top, right and bottom.
/// </summary>
public struct tagRECT { }
public struct TexDADMgr { }
public struct TexHandleMaker { }
public struct TimeValueTab { }
public struct TrackClipObject { }
public struct TrackHitRecord { }
public struct TrackHitTab { }
public struct TVFace { }
public struct WStr { }

/// <summary>
/// Only IO_OK exists here; the host SDK's IOResult also has IO_END and IO_ERROR.
/// </summary>
public enum IOResult { IO_OK }

namespace std
{
    public struct _Container_base0 { }
    public struct AnimationNodeAllocator { }
    public struct BoneAllocator { }
    public struct CharAllocator { }
    public struct CharPtrAllocator { }
    public struct DataBlockAllocator { }
    public struct DataEntry { }
    public struct DataEntryAllocator { }
    public struct exception { }
    public struct GenericSceneItemAllocator { }
    public struct GeomAllocator { }
    public struct GeometryLODAllocator { }
    public struct InstanceAllocator { }
    public struct InstanceVector { }
    public struct IntAllocator { }
    public struct MaterialAllocator { }
    public struct MaterialKey { }
    public struct MaterialLess { }
    public struct MaterialNodeAllocator { }
    public struct MaterialSet { }
    public struct MaterialSetIterator { }
    public struct MaterialTree { }
    public struct MaterialTreeConstIterator { }
    public struct MatrixAllocator { }
    public struct MatrixVector { }
    public struct MotionControllerAllocator { }
    public struct NamedShaderAllocator { }
    public struct NamedShaderVector { }
    public struct NodePtrAllocator { }
    public struct NodePtrIterator { }
    public struct ObjectKey { }
    public struct ObjectLess { }
    public struct ObjectNodeAllocator { }
    public struct ObjectSet { }
    public struct ObjectSetIterator { }
    public struct ObjectTree { }
    public struct ObjectTreeConstIterator { }
    public struct PointerVector { }
    public struct PointerVectorIterator { }
    public struct TriangleAllocator { }
    public struct UInt64Allocator { }
    public struct VertexAllocator { }
    public struct MaterialTreeValue { public struct _Node { } }
    public struct ObjectTreeValue { public struct _Node { } }
}

namespace MaxSDK.Util
{
    public struct OutOfRangeException { }
    public struct TabOutOfRangeException { }
}

namespace msclr.interop.details
{
    public struct CharBuffer { }
}

namespace SkinSearch.Scope
{
    public struct FindSkinOnStatck { }
}

namespace RWMaterialParams
{
    public struct RWMapAccessor { }
}

namespace CrtImplementationDetails
{
    public struct LanguageSupport { }

    public class Progress
    {
        public enum State { NotStarted }
    }

    public class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// A load failure followed by a second failure while cleaning up: both are kept.
    /// </summary>
    public class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public readonly Exception NestedException;

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }

    public class ModuleUninitializer
    {
        public static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        /// <summary>
        /// Registers handler to run when the current application domain unloads.
        /// </summary>
        public void AddHandler(EventHandler handler)
        {
            AppDomain.CurrentDomain.DomainUnload += handler;
        }
    }
}
