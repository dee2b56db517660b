/*
 * Declares the managed COM bindings for an ActiveX control that returns text for screen points,
 * window rectangles and highlighted selections. The control is created through the GetWord
 * interface, and its members are implemented in the COM object and reached through the runtime by
 * dispatch ID. Text comes back as BSTRs through ref string parameters, while cursor positions and
 * rectangle edges come back through ref int parameters. The event interfaces declare no members,
 * so the sink helper carries only a connection cookie and has no event handlers to forward.
 */
namespace GETWORDLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Implements the dispatch event interface so that an instance can be handed to the COM object
    /// as an event sink; it is hidden from type library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGetWordEvents_SinkHelper : _DGetWordEvents {
        
        /// <summary>
        /// Holds the connection cookie returned when the sink is attached; the same value is needed
        /// to detach it, and zero means not attached.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so only code in this assembly can create a sink; each new sink starts
        /// unconnected with a zero cookie.
        /// </summary>
        internal _DGetWordEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
    
    /// <summary>
    /// Runtime callable wrapper for the control: ComImport means creating it activates the COM
    /// class with this GUID rather than running managed code. The source-interface string lists
    /// event interface names separated by nulls and ends with a double null.
    /// </summary>
    [ComImport()]
    [Guid("B76310CA-8818-4F6B-AD39-46D16E02C2C6")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("GETWORDLib._DGetWordEvents\0\0")]
    public class GetWordClass : _DGetWord, GetWord, _DGetWordEvents_Event {
        
        /// <summary>
        /// Every member here is extern with InternalCall, so the runtime supplies the body and
        /// forwards the call to the COM object; each DispId must match the one on the same member
        /// of _DGetWord.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void SetLicenseID([MarshalAs(UnmanagedType.BStr)] string szLicenseID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void SetNofityWnd(int hWndNotify);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void UnSetNofityWnd(int hWndNotify);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void SetDelay(int uMilliSec);
        
        /// <summary>
        /// Returns the control's bool result directly, with no HRESULT-to-exception mapping applied
        /// to that value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool EnableCursorCapture(bool bEnable);
        
        /// <summary>
        /// fsModifiers and vKey are passed through unchanged as the modifier mask and virtual-key
        /// code for the hotkey.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool EnableHotkeyCapture(bool bEnable, int fsModifiers, int vKey);
        
        /// <summary>
        /// The ref string is marshalled in both directions as a BSTR, so pstrOut's current value is
        /// sent and then replaced by the returned text; pCursorPos receives the cursor offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool GetString(int x, int y, [MarshalAs(UnmanagedType.BStr)] ref string pstrOut, ref int pCursorPos);
        
        /// <summary>
        /// Takes the string by ref so that the control can release and clear the BSTR in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool FreeString([MarshalAs(UnmanagedType.BStr)] ref string pstr);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool GetRectString(int hWnd, int left, int top, int right, int bottom, [MarshalAs(UnmanagedType.BStr)] ref string pstrOut);
        
        /// <summary>
        /// Returns an int count rather than a bool and fills two BSTRs, one with the text and one
        /// with uRectList.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern int GetRectStringPairs(int hWnd, int left, int top, int right, int bottom, [MarshalAs(UnmanagedType.BStr)] ref string pstrOut, [MarshalAs(UnmanagedType.BStr)] ref string uRectList);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool FreePairs([MarshalAs(UnmanagedType.BStr)] ref string pstr, [MarshalAs(UnmanagedType.BStr)] ref string pRectList);
        
        /// <summary>
        /// Takes the count and the two strings that GetRectStringPairs produces, plus an index, and
        /// reports one substring with its length and four rectangle edges through ref parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool GetPairItem(int totalCount, [MarshalAs(UnmanagedType.BStr)] ref string pstrOut, [MarshalAs(UnmanagedType.BStr)] ref string uRectList, int index, [MarshalAs(UnmanagedType.BStr)] ref string substr, ref int substrLen, ref int substrLeft, ref int substrTop, ref int substrRight, ref int substrBottom);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern bool GetHighlightText(int hWnd, [MarshalAs(UnmanagedType.BStr)] ref string text);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern bool EnableHighlightCapture(bool bEnable);
        
        /// <summary>
        /// Like GetString, but also returns the bounding rectangle as four separate ref ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern bool GetParagraph(int x, int y, [MarshalAs(UnmanagedType.BStr)] ref string pstrOut, ref int pCursorPos, ref int pRectLeft, ref int pRectTop, ref int pRectRight, ref int pRectBottom);
        
        /// <summary>
        /// -552 is the standard OLE dispatch ID for AboutBox, so hosts can call it without knowing
        /// any of the control's own IDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }
    
    /// <summary>
    /// Pure IDispatch interface: calls are made through Invoke using the DispIds below, so those
    /// IDs, not the declaration order, identify each method.
    /// </summary>
    [ComImport()]
    [Guid("8ADEB102-768C-4520-BBD5-7775385DF529")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DGetWord {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void SetLicenseID([MarshalAs(UnmanagedType.BStr)] string szLicenseID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SetNofityWnd(int hWndNotify);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void UnSetNofityWnd(int hWndNotify);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SetDelay(int uMilliSec);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool EnableCursorCapture(bool bEnable);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool EnableHotkeyCapture(bool bEnable, int fsModifiers, int vKey);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        bool GetString(int x, int y, [MarshalAs(UnmanagedType.BStr)] ref string pstrOut, ref int pCursorPos);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        bool FreeString([MarshalAs(UnmanagedType.BStr)] ref string pstr);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool GetRectString(int hWnd, int left, int top, int right, int bottom, [MarshalAs(UnmanagedType.BStr)] ref string pstrOut);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        int GetRectStringPairs(int hWnd, int left, int top, int right, int bottom, [MarshalAs(UnmanagedType.BStr)] ref string pstrOut, [MarshalAs(UnmanagedType.BStr)] ref string uRectList);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool FreePairs([MarshalAs(UnmanagedType.BStr)] ref string pstr, [MarshalAs(UnmanagedType.BStr)] ref string pRectList);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        bool GetPairItem(int totalCount, [MarshalAs(UnmanagedType.BStr)] ref string pstrOut, [MarshalAs(UnmanagedType.BStr)] ref string uRectList, int index, [MarshalAs(UnmanagedType.BStr)] ref string substr, ref int substrLen, ref int substrLeft, ref int substrTop, ref int substrRight, ref int substrBottom);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        bool GetHighlightText(int hWnd, [MarshalAs(UnmanagedType.BStr)] ref string text);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        bool EnableHighlightCapture(bool bEnable);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        bool GetParagraph(int x, int y, [MarshalAs(UnmanagedType.BStr)] ref string pstrOut, ref int pCursorPos, ref int pRectLeft, ref int pRectTop, ref int pRectRight, ref int pRectBottom);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
    }
    
    /// <summary>
    /// Shares the GUID of _DGetWord, and its CoClass attribute makes `new GetWord()` in C# create a
    /// GetWordClass instance typed as this interface.
    /// </summary>
    [ComImport()]
    [Guid("8ADEB102-768C-4520-BBD5-7775385DF529")]
    [CoClass(typeof(GetWordClass))]
    public interface GetWord : _DGetWord, _DGetWordEvents_Event {
    }
    
    /// <summary>
    /// Event source interface the control calls into; it has no methods, so no events can be
    /// received through it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DGetWordEvents {
    }
    
    /// <summary>
    /// Hidden from COM by ComVisible(false); it is the managed-side event interface that GetWord
    /// and GetWordClass expose, and it declares no events.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DGetWordEvents_Event {
    }
}
