/*
 * Declares the .NET view of a COM plotting control so managed code can create it, call its methods
 * and receive its events. The dual interface `INGI2021_VAPlotX` lists every call the control
 * takes, each under a fixed DispId. `INGI2021_VAPlotXEvents` is the outgoing interface the control
 * calls back on. The sink helper receives those callbacks and forwards them to whichever .NET
 * delegate is stored in its fields. The coclass declares the members with no managed bodies, so
 * the runtime routes each call to the COM object and wires its two events through the source
 * interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorleBex
{
    /// <summary>
    /// Because this interface is dual, callers can bind early through the vtable or late through
    /// IDispatch. The vtable slots follow declaration order here, so reordering, inserting or
    /// removing members breaks early-bound calls even when the DispIds stay correct.
    /// </summary>
    [ComImport]
    [Guid("E01FCF98-DC7D-4613-BDF9-B1D8CB47CB73")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface INGI2021_VAPlotX
    {
        /// <summary>
        /// Each DispId must equal the one in the control's type library, or late-bound calls reach
        /// the wrong member. There is no PreserveSig, so the int is the method's retval and a
        /// failing HRESULT is raised as a COMException instead of being returned.
        /// </summary>
        [DispId(0xc9)]
        int LoadObj();
        [DispId(0xca)]
        int FreeObj();
        /// <summary>
        /// The string is marshaled as a BSTR and only passed in, so the control does not hand a
        /// changed value back to the caller.
        /// </summary>
        [DispId(0xcb)]
        int PutLocalPath([In, MarshalAs(UnmanagedType.BStr)] string AValue);
        [DispId(0xcc)]
        int InitShow();
        [DispId(0xcd)]
        int PutTheme([In] int AValue);
        /// <summary>
        /// The Y-axis id passed here is the same kind of id that AddLine, UpdateYRange, PutYVisible
        /// and ClearChl take, and AddChl ties a channel id to it.
        /// </summary>
        [DispId(0xce)]
        int PutYStyle([In] int AYID, [In, MarshalAs(UnmanagedType.BStr)] string ATitle, [In, MarshalAs(UnmanagedType.BStr)] string AChlText);
        [DispId(0xcf)]
        int PutXStyle([In] int ALX);
        [DispId(0xd0)]
        int PutLangID([In] int AValue);
        [DispId(0xe0)]
        int BeginMyUpdate();
        [DispId(0xe1)]
        int EndMyUpdate();
        [DispId(0xe2)]
        int ClearData();
        [DispId(0xe3)]
        int AddLine([In] int AYID, [In] double AX, [In] double AY);
        [DispId(0xe4)]
        int UpdateYRange([In] int AYID, [In] double AMin, [In] double AMax);
        [DispId(0xe5)]
        int DoLineLayout();
        /// <summary>
        /// Each of these properties has one DispId shared by its getter and setter, and it is typed
        /// int, not bool.
        /// </summary>
        [DispId(230)]
        int EnabledScroll { get; set; }
        [DispId(231)]
        int EnabledZoom { get; set; }
        [DispId(232)]
        int EnabledCursor { get; set; }
        [DispId(0xe9)]
        int UpdateXSpan([In] int AMinute);
        [DispId(0xea)]
        int UpdateXRange([In] double AMin, [In] double AMax);
        [DispId(0xeb)]
        int PutPlotMode([In] int AValue);
        [DispId(0xec)]
        int PutYVisible([In] int AYID, [In] int AValue);
        [DispId(0xed)]
        int ClearChl([In] int AYID);
        /// <summary>
        /// The channel id given here is the key that AddChlLine, PutChlColor, PutChlVisible and
        /// PutCursorIndex use later to address the same channel.
        /// </summary>
        [DispId(0xee)]
        int AddChl([In] int AYID, [In] int AChlID, [In, MarshalAs(UnmanagedType.BStr)] string ACaption, [In] int AColorID);
        [DispId(0xef)]
        int AddChlLine([In] int AChlID, [In] double AX, [In] double AY);
        [DispId(240)]
        int PutYTitleVisible([In] int AYID, [In] int AValue);
        [DispId(0xf1)]
        int PutXVisible([In] int AValue);
        [DispId(0xf2)]
        int PutXTitleVisible([In] int AValue);
        [DispId(0xf3)]
        int PutYTitleColor([In] int AYID, [In] int AColorID);
        [DispId(0xf4)]
        int PutChlColor([In] int AChlID, [In] int AColorID);
        [DispId(0xf5)]
        int PutXTitle([In, MarshalAs(UnmanagedType.BStr)] string AValue);
        /// <summary>
        /// The coclass below repeats these DispIds, and the two lists must stay equal member by
        /// member.
        /// </summary>
        [DispId(0x60020086)]
        int PutXTitleColor([In] int AColorID);
        [DispId(0x60020087)]
        int PutChlVisible([In] int AChlID, [In] int AValue);
        [DispId(0x60020088)]
        int PutCursorIndex([In] int AChlID);
        [DispId(0x60020089)]
        int PutRefresh();
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate out of any exported type library. The delegate takes no
    /// arguments, which matches the event method it forwards.
    /// </summary>
    [ComVisible(false)]
    public delegate void INGI2021_VAPlotXEvents_OnActivateEventHandler();

    [ComVisible(false)]
    public delegate void INGI2021_VAPlotXEvents_OnPopupMenuEventHandler();

    /// <summary>
    /// This is a pure IDispatch interface, so the control raises events through Invoke by DispId
    /// only. Its DispIds may repeat numbers used by `INGI2021_VAPlotX` because the two interfaces
    /// are separate dispatch scopes.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("714955AD-0BFD-44F2-BBE4-F51F94957A7D")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface INGI2021_VAPlotXEvents
    {
        /// <summary>
        /// With PreserveSig, the signature is taken as it stands, with no HRESULT-to-exception
        /// rewriting.
        /// </summary>
        [DispId(0xc9)]
        [PreserveSig]
        void OnActivate();
        [DispId(0xca)]
        [PreserveSig]
        void OnPopupMenu();
    }

    /// <summary>
    /// The object handed to the control's connection point. Each callback simply invokes the
    /// matching delegate field.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class INGI2021_VAPlotXEvents_SinkHelper : INGI2021_VAPlotXEvents
    {
        /// <summary>
        /// These fields are public so the event add and remove logic can assign and clear them. A
        /// null field means nothing is listening.
        /// </summary>
        public INGI2021_VAPlotXEvents_OnActivateEventHandler m_OnActivateDelegate;
        public INGI2021_VAPlotXEvents_OnPopupMenuEventHandler m_OnPopupMenuDelegate;
        /// <summary>
        /// Holds the cookie returned when the sink is connected to the control. It starts at 0 and
        /// is needed again to disconnect that same sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so only code in this assembly creates sinks. All three
        /// fields start empty, meaning the sink is not connected and has no handlers.
        /// </summary>
        internal INGI2021_VAPlotXEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnActivateDelegate = null;
            this.m_OnPopupMenuDelegate = null;
        }

        public void OnActivate()
        {
            // Without this check, an event raised while no handler is attached would throw a
            // NullReferenceException back into the control's call.
            if (this.m_OnActivateDelegate != null)
            {
                // The handler runs synchronously on the thread the control used for its callback.
                this.m_OnActivateDelegate();
            }
        }

        public void OnPopupMenu()
        {
            if (this.m_OnPopupMenuDelegate != null)
            {
                this.m_OnPopupMenuDelegate();
            }
        }
    }

    /// <summary>
    /// The ComSourceInterfaces string names the event interface by full type name and ends with a
    /// double null terminator, as that attribute's list format requires. FCanCreate marks the class
    /// as creatable, so instantiating it creates the COM object through this Guid.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("NorleBex.INGI2021_VAPlotXEvents\0\0")]
    [Guid("CB06232C-ADC9-4F46-9348-CC2C48D047FB")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComImport]
    public class BRIMERIO2021_VAPlotXClass : INGI2021_VAPlotX, BRIMERIO2021_VAPlotX, INGI2021_VAPlotXEvents_Event
    {
        /// <summary>
        /// InternalCall together with extern leaves the method without a managed body. The runtime
        /// forwards the call to the wrapped COM object using the interface mapping and DispId.
        /// </summary>
        [DispId(0xc9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int LoadObj();
        [DispId(0xca)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FreeObj();
        [DispId(0xcb)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PutLocalPath([In, MarshalAs(UnmanagedType.BStr)] string AValue);
        [DispId(0xcc)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int InitShow();
        [DispId(0xcd)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PutTheme([In] int AValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xce)]
        public virtual extern int PutYStyle([In] int AYID, [In, MarshalAs(UnmanagedType.BStr)] string ATitle, [In, MarshalAs(UnmanagedType.BStr)] string AChlText);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xcf)]
        public virtual extern int PutXStyle([In] int ALX);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xd0)]
        public virtual extern int PutLangID([In] int AValue);
        [DispId(0xe0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int BeginMyUpdate();
        [DispId(0xe1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int EndMyUpdate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xe2)]
        public virtual extern int ClearData();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xe3)]
        public virtual extern int AddLine([In] int AYID, [In] double AX, [In] double AY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xe4)]
        public virtual extern int UpdateYRange([In] int AYID, [In] double AMin, [In] double AMax);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xe5)]
        public virtual extern int DoLineLayout();
        /// <summary>
        /// Getter and setter are each forwarded separately, so reading and then writing the
        /// property costs two COM calls.
        /// </summary>
        [DispId(230)]
        public virtual extern int EnabledScroll { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(231)]
        public virtual extern int EnabledZoom { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(232)]
        public virtual extern int EnabledCursor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xe9)]
        public virtual extern int UpdateXSpan([In] int AMinute);
        [DispId(0xea)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int UpdateXRange([In] double AMin, [In] double AMax);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xeb)]
        public virtual extern int PutPlotMode([In] int AValue);
        [DispId(0xec)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PutYVisible([In] int AYID, [In] int AValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xed)]
        public virtual extern int ClearChl([In] int AYID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xee)]
        public virtual extern int AddChl([In] int AYID, [In] int AChlID, [In, MarshalAs(UnmanagedType.BStr)] string ACaption, [In] int AColorID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xef)]
        public virtual extern int AddChlLine([In] int AChlID, [In] double AX, [In] double AY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(240)]
        public virtual extern int PutYTitleVisible([In] int AYID, [In] int AValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xf1)]
        public virtual extern int PutXVisible([In] int AValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xf2)]
        public virtual extern int PutXTitleVisible([In] int AValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xf3)]
        public virtual extern int PutYTitleColor([In] int AYID, [In] int AColorID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xf4)]
        public virtual extern int PutChlColor([In] int AChlID, [In] int AColorID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xf5)]
        public virtual extern int PutXTitle([In, MarshalAs(UnmanagedType.BStr)] string AValue);
        [DispId(0x60020086)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PutXTitleColor([In] int AColorID);
        [DispId(0x60020087)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PutChlVisible([In] int AChlID, [In] int AValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020088)]
        public virtual extern int PutCursorIndex([In] int AChlID);
        [DispId(0x60020089)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PutRefresh();
        /// <summary>
        /// Adding or removing a handler is supplied by the runtime through the source interface
        /// listed above. It connects or disconnects a sink, so the first subscription opens the
        /// connection to the control.
        /// </summary>
        public virtual extern event INGI2021_VAPlotXEvents_OnActivateEventHandler OnActivate;
        public virtual extern event INGI2021_VAPlotXEvents_OnPopupMenuEventHandler OnPopupMenu;
    }
}
