/*
 * Declares managed views of UI Automation COM interfaces so the runtime can call them through
 * their vtables. A caller starts from an IUIAutomation object and turns a window handle into an
 * IUIAutomationElement. It then builds a property condition and a cache request naming a pattern
 * id, and searches with FindFirstBuildCache. The found element hands back the cached pattern as an
 * untyped IUnknown object, which can be cast to IUIAutomationTextPattern. Its DocumentRange yields
 * an IUIAutomationTextRange for reading text, moving by TextUnit and scrolling. No state is kept
 * here; every object lives on the COM side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using System.Security;

#pragma warning disable CS1591
namespace interop.UIAutomationCore
{
    /// <summary>
    /// TypeIdentifier marks the interface for type equivalence, so it matches another embedded
    /// declaration with the same Guid. Because it is an IUnknown interface, calls bind by
    /// declaration order: each Reserved entry fills one vtable slot, and deleting or reordering any
    /// of them would send every later call to a different native method.
    /// </summary>
    [TypeIdentifier]
    [ComImport]
    [Guid("30cbe57d-d9d0-452a-ab13-7ac5ac4825ee")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUIAutomation
    {
        void Reserved1();
        void Reserved2();
        void Reserved3();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IUIAutomationElement ElementFromHandle([In] nint hwnd);
        void Reserved4();
        void Reserved5();
        void Reserved6();
        void Reserved7();
        void Reserved8();
        void Reserved9();
        void Reserved10();
        void Reserved11();
        void Reserved12();
        void Reserved13();
        void Reserved14();
        void Reserved15();
        void Reserved16();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IUIAutomationCacheRequest CreateCacheRequest();
        void Reserved17();
        void Reserved18();
        /// <summary>
        /// MarshalAs Struct on an object parameter passes value as a VARIANT, so a boxed int, bool
        /// or string reaches the native side together with its type tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IUIAutomationCondition CreatePropertyCondition([In] int propertyId, [In][MarshalAs(UnmanagedType.Struct)] object value);
    }

    [TypeIdentifier]
    [ComImport]
    [Guid("b32a92b5-bc25-4078-9c08-d7ee95c48e03")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUIAutomationCacheRequest
    {
        void Reserved1();
        /// <summary>
        /// Each call adds one pattern id to the request; the pattern is read later through
        /// GetCachedPattern on an element found with this request.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddPattern([In] int patternId);
    }

    [TypeIdentifier]
    [ComImport]
    [Guid("d22108aa-8ac5-49a5-837b-37bbb3d7591e")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUIAutomationElement
    {
        void Reserved1();
        void Reserved2();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IUIAutomationElement FindFirst([In] TreeScope scope, [In][MarshalAs(UnmanagedType.Interface)] IUIAutomationCondition condition);
        void Reserved3();
        /// <summary>
        /// Does the same search as FindFirst, but fills the request's patterns on the element it
        /// returns, so GetCachedPattern works on that element.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IUIAutomationElement FindFirstBuildCache([In] TreeScope scope, [In][MarshalAs(UnmanagedType.Interface)] IUIAutomationCondition condition, [In][MarshalAs(UnmanagedType.Interface)] IUIAutomationCacheRequest cacheRequest);
        void Reserved4();
        void Reserved5();
        void Reserved6();
        void Reserved7();
        void Reserved8();
        void Reserved9();
        void Reserved10();
        void Reserved11();
        void Reserved12();
        /// <summary>
        /// The result is untyped; cast it to the interface that matches patternId, such as
        /// IUIAutomationTextPattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetCachedPattern([In] int patternId);
        void Reserved13();
        void Reserved14();
        void Reserved15();
        /// <summary>
        /// These IUnknown calls bind by slot position, so the DispId plays no part in which native
        /// getter is called.
        /// </summary>
        [DispId(1610678290)]
        int CurrentControlType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        void Reserved16();
        void Reserved17();
        void Reserved18();
        void Reserved19();
        void Reserved20();
        void Reserved21();
        void Reserved22();
        void Reserved23();
        /// <summary>
        /// The BStr return is converted into a managed string.
        /// </summary>
        [DispId(1610678299)]
        string CurrentClassName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    [TypeIdentifier]
    [ComImport]
    [Guid("352ffba8-0973-437c-a61f-f64cafd81df9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUIAutomationCondition
    {
    }

    [Guid("a543cc6a-f4ae-494b-8239-c814481187a8")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IUIAutomationTextRange
    {
        void Reserved1();
        void Reserved2();
        void Reserved3();
        void Reserved4();
        void Reserved5();
        void Reserved6();
        void Reserved7();
        /// <summary>
        /// With no MarshalAs, a COM interface array return is marshaled as a SAFEARRAY of doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        double[] GetBoundingRectangles();
        void Reserved8();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetText([In] int maxLength);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Move([In] TextUnit unit, [In] int count);
        void Reserved9();
        void Reserved10();
        void Reserved11();
        void Reserved12();
        void Reserved13();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScrollIntoView([In] int alignToTop);
    }

    [Guid("32eba289-3583-42c9-9c59-3b6d9a1e9b6a")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IUIAutomationTextPattern
    {
        void Reserved1();
        void Reserved2();
        void Reserved3();
        void Reserved4();
        // This one is readonly
        [DispId(1610678276)]
        IUIAutomationTextRange DocumentRange { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    #region Constants

    /// <summary>
    /// The library Guid and full type name let this enum be treated as equivalent to a same-named
    /// enum embedded elsewhere.
    /// </summary>
    [TypeIdentifier("944de083-8fb8-45cf-bcb7-c477acb2f897", "interop.UIAutomationCore.TextUnit")]
    public enum TextUnit
    {
        TextUnit_Character = 0,
        TextUnit_Format = 1,
        TextUnit_Word = 2,
        TextUnit_Line = 3,
        TextUnit_Paragraph = 4,
        TextUnit_Page = 5,
        TextUnit_Document = 6,
    }

    [TypeIdentifier("944de083-8fb8-45cf-bcb7-c477acb2f897", "interop.UIAutomationCore.TreeScope")]
    public enum TreeScope
    {
        /// <summary>
        /// Values are bit flags: TreeScope_Subtree is 7 = 1|2|4, covering the element, its children
        /// and its descendants; other scopes combine with bitwise OR even without a Flags
        /// attribute.
        /// </summary>
        TreeScope_Element = 1,
        TreeScope_Children = 2,
        TreeScope_Descendants = 4,
        TreeScope_Parent = 8,
        TreeScope_Ancestors = 16,
        TreeScope_Subtree = 7,
    }
    #endregion
}
#pragma warning restore CS1591
