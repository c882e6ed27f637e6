/*
 * Hosts an ActiveX plotting control inside Windows Forms by deriving from AxHost and forwarding
 * each property and method to the COM interface held in ocx. AxHost drives the lifecycle: it calls
 * AttachInterfaces to obtain the live object, then CreateSink and DetachSink to connect and
 * disconnect an event sink on the control's event interface. Each forwarding member checks ocx
 * first and throws InvalidActiveXStateException if the interface was never obtained, so early
 * calls fail with a clear exception instead of a null reference. Results come back as the
 * control's raw integers, untranslated.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace AxNorleBex
{
	/// <summary>
	/// <para>Wrapper class for ActiveX Control <see cref="NorleBex.INGI2021_VAPlotX"/>.</para>
	/// </summary>
	[ClsidAttribute("{cb06232c-adc9-4f46-9348-cc2c48d047fb}")]
	[DesignTimeVisible(true)]
	public class AxNGI2021_VAPlotX : AxHost
	{
		/// <summary>
		/// Typed reference to the live COM control. It is null until AttachInterfaces succeeds, and
		/// every member below checks it before use.
		/// </summary>
		NorleBex.INGI2021_VAPlotX ocx;
		/// <summary>
		/// Sink object handed to the connection point in CreateSink. It is constructed with a
		/// reference to this wrapper.
		/// </summary>
		AxNorleBex.AxBRIMERIO2021_VAPlotXEventMulticaster eventMulticaster;
		/// <summary>
		/// Handle for the connection-point subscription made in CreateSink. DetachSink uses it to
		/// unsubscribe.
		/// </summary>
		ConnectionPointCookie cookie;

		/// <summary>
		/// Fired only through RaiseOnOnActivate. Handlers receive the sender and arguments passed
		/// to that method unchanged.
		/// </summary>
		public event System.EventHandler OnActivate;
		/// <summary>
		/// Fired only through RaiseOnOnPopupMenu, with the same pass-through of sender and
		/// arguments.
		/// </summary>
		public event System.EventHandler OnPopupMenu;
		/// <summary>
		/// Passes the control's CLSID to AxHost, which uses it to create the ActiveX object. It is
		/// the same GUID as the ClsidAttribute on the class.
		/// </summary>
		public AxNGI2021_VAPlotX() : base("cb06232c-adc9-4f46-9348-cc2c48d047fb")
		{
		}

		/// <summary>
		/// DispId gives the dispatch member id this property maps to on the control. Hidden keeps
		/// the designer from serializing the value into form setup code, which matters because the
		/// getter throws whenever ocx is null.
		/// </summary>
		[DispId(230)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int EnabledScroll
		{
			get
			{
				// Throws rather than returning a default, so callers cannot mistake an uncreated
				// control for a value of 0. The exception records the member name and that it was
				// a property get.
				if ((ocx == null))
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnabledScroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.EnabledScroll;
			}
			set
			{
				if ((ocx == null))
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnabledScroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				// The int is passed straight to the control with no range check here.
				ocx.EnabledScroll = value;
			}
		}

		/// <summary>
		/// Same pattern as EnabledScroll, mapped to dispatch id 231 and hidden from designer
		/// serialization.
		/// </summary>
		[DispId(231)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int EnabledZoom
		{
			get
			{
				if ((ocx == null))
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnabledZoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.EnabledZoom;
			}
			set
			{
				if ((ocx == null))
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnabledZoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				ocx.EnabledZoom = value;
			}
		}

		/// <summary>
		/// Same pattern again, mapped to dispatch id 232.
		/// </summary>
		[DispId(232)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int EnabledCursor
		{
			get
			{
				if ((ocx == null))
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnabledCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.EnabledCursor;
			}
			set
			{
				if ((ocx == null))
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnabledCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				ocx.EnabledCursor = value;
			}
		}

		/// <summary>
		/// Like every method below, this invokes the control's member of the same name and returns
		/// its integer result without interpretation. The exception kind here is MethodInvoke
		/// rather than a property get or set.
		/// </summary>
		public virtual int LoadObj()
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadObj", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.LoadObj();
			return returnValue;
		}

		public virtual int FreeObj()
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FreeObj", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.FreeObj();
			return returnValue;
		}

		/// <summary>
		/// The string is forwarded as given, and no check is made here for null or empty values.
		/// </summary>
		public virtual int PutLocalPath(string aValue)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutLocalPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutLocalPath(aValue);
			return returnValue;
		}

		public virtual int InitShow()
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitShow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.InitShow();
			return returnValue;
		}

		public virtual int PutTheme(int aValue)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutTheme", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutTheme(aValue);
			return returnValue;
		}

		/// <summary>
		/// aYID is forwarded as-is. The wrapper keeps no record of which ids have been used, so
		/// mismatched ids across calls are only seen by the control.
		/// </summary>
		public virtual int PutYStyle(int aYID, string aTitle, string aChlText)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutYStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutYStyle(aYID, aTitle, aChlText);
			return returnValue;
		}

		public virtual int PutXStyle(int aLX)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutXStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutXStyle(aLX);
			return returnValue;
		}

		public virtual int PutLangID(int aValue)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutLangID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutLangID(aValue);
			return returnValue;
		}

		/// <summary>
		/// BeginMyUpdate and EndMyUpdate are separate forwards with no shared state in this
		/// wrapper. Nothing here pairs them or guarantees EndMyUpdate runs if an exception occurs
		/// between the two calls.
		/// </summary>
		public virtual int BeginMyUpdate()
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BeginMyUpdate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.BeginMyUpdate();
			return returnValue;
		}

		public virtual int EndMyUpdate()
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EndMyUpdate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.EndMyUpdate();
			return returnValue;
		}

		public virtual int ClearData()
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.ClearData();
			return returnValue;
		}

		/// <summary>
		/// Both coordinates are passed as double without conversion, so NaN or infinity reach the
		/// control unchanged.
		/// </summary>
		public virtual int AddLine(int aYID, double aX, double aY)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.AddLine(aYID, aX, aY);
			return returnValue;
		}

		/// <summary>
		/// aMin and aMax are not compared here. A reversed pair such as 10 and 5 reaches the
		/// control exactly as given.
		/// </summary>
		public virtual int UpdateYRange(int aYID, double aMin, double aMax)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateYRange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.UpdateYRange(aYID, aMin, aMax);
			return returnValue;
		}

		public virtual int DoLineLayout()
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoLineLayout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.DoLineLayout();
			return returnValue;
		}

		/// <summary>
		/// aMinute is an int, so a fractional span such as 2.5 must be rounded by the caller before
		/// this call.
		/// </summary>
		public virtual int UpdateXSpan(int aMinute)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateXSpan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.UpdateXSpan(aMinute);
			return returnValue;
		}

		/// <summary>
		/// As with UpdateYRange, the bounds are forwarded without ordering or finiteness checks.
		/// </summary>
		public virtual int UpdateXRange(double aMin, double aMax)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateXRange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.UpdateXRange(aMin, aMax);
			return returnValue;
		}

		public virtual int PutPlotMode(int aValue)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutPlotMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutPlotMode(aValue);
			return returnValue;
		}

		/// <summary>
		/// aValue is an int rather than a bool, so the control decides which numbers count as
		/// visible. The wrapper only passes it through.
		/// </summary>
		public virtual int PutYVisible(int aYID, int aValue)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutYVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutYVisible(aYID, aValue);
			return returnValue;
		}

		public virtual int ClearChl(int aYID)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearChl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.ClearChl(aYID);
			return returnValue;
		}

		/// <summary>
		/// The wrapper stores none of these arguments. Channel ids given here are not remembered or
		/// validated when later passed to AddChlLine, PutChlColor, PutChlVisible or PutCursorIndex.
		/// </summary>
		public virtual int AddChl(int aYID, int aChlID, string aCaption, int aColorID)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddChl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.AddChl(aYID, aChlID, aCaption, aColorID);
			return returnValue;
		}

		public virtual int AddChlLine(int aChlID, double aX, double aY)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddChlLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.AddChlLine(aChlID, aX, aY);
			return returnValue;
		}

		public virtual int PutYTitleVisible(int aYID, int aValue)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutYTitleVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutYTitleVisible(aYID, aValue);
			return returnValue;
		}

		public virtual int PutXVisible(int aValue)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutXVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutXVisible(aValue);
			return returnValue;
		}

		public virtual int PutXTitleVisible(int aValue)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutXTitleVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutXTitleVisible(aValue);
			return returnValue;
		}

		public virtual int PutYTitleColor(int aYID, int aColorID)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutYTitleColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutYTitleColor(aYID, aColorID);
			return returnValue;
		}

		public virtual int PutChlColor(int aChlID, int aColorID)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutChlColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutChlColor(aChlID, aColorID);
			return returnValue;
		}

		public virtual int PutXTitle(string aValue)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutXTitle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutXTitle(aValue);
			return returnValue;
		}

		public virtual int PutXTitleColor(int aColorID)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutXTitleColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutXTitleColor(aColorID);
			return returnValue;
		}

		public virtual int PutChlVisible(int aChlID, int aValue)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutChlVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutChlVisible(aChlID, aValue);
			return returnValue;
		}

		public virtual int PutCursorIndex(int aChlID)
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutCursorIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutCursorIndex(aChlID);
			return returnValue;
		}

		/// <summary>
		/// Takes no arguments and, like the others, returns the control's integer result directly.
		/// </summary>
		public virtual int PutRefresh()
		{
			if ((ocx == null))
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutRefresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			int returnValue = ocx.PutRefresh();
			return returnValue;
		}

		/// <summary>
		/// AxHost calls this to subscribe to the control's events. Any exception is discarded,
		/// leaving cookie unset, so the control's methods still work but no events reach this
		/// wrapper.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
                eventMulticaster = new AxBRIMERIO2021_VAPlotXEventMulticaster(this);
                // Binds the sink to the control's connection point for the event interface. This
                // uses ocx as the event source, so it relies on AttachInterfaces having already
                // set it.
                cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(NorleBex.INGI2021_VAPlotXEvents));
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Unsubscribes the sink when AxHost tears the control down. If CreateSink failed, cookie
		/// is null and the resulting exception is discarded like any other, so teardown continues.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				cookie.Disconnect();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// GetOcx returns the created ActiveX object, and the cast gives typed access to it. If the
		/// cast throws, the exception is discarded and ocx stays null, so every member above throws
		/// InvalidActiveXStateException.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (NorleBex.INGI2021_VAPlotX)GetOcx();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can fire OnActivate. The null check skips the
		/// call when no handler is subscribed, because invoking a null delegate throws.
		/// </summary>
		internal void RaiseOnOnActivate(object sender, System.EventArgs e)
		{
			if(OnActivate != null)
				OnActivate(sender, e);
		}
		/// <summary>
		/// Works the same way as RaiseOnOnActivate, but for OnPopupMenu. sender and e reach
		/// handlers exactly as received.
		/// </summary>
		internal void RaiseOnOnPopupMenu(object sender, System.EventArgs e)
		{
			if(OnPopupMenu != null)
				OnPopupMenu(sender, e);
		}
	}
}
