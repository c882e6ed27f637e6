/*
 * Edits a timing test setup for one channel: a mode, a set value and two triggers, each made of a
 * type, an edge and a value. Eight consecutive registers, 940 to 947, key the settings in both the
 * INI store and the device. Fields ending in _n hold combo indexes written as integers, and fields
 * ending in _f hold text edits written as floats. The item lists filled in the constructor define
 * those integer codes, so reordering or inserting items changes what is stored and sent. PutCmd
 * writes the eight values in order under the port lock and stops at the first failure.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CPub;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenveDor;

namespace N61100.UIHost;

internal class FormMFTimeTest : FormCustomMF
{
	/// <summary>
	/// Register numbers, one per setting, assigned in the constructor.
	/// </summary>
	private int FRegMode_n;

	private int FRegSetValue_f;

	private int FRegTRIType1_n;

	private int FRegEdge1_n;

	private int FRegTRIValue1_f;

	private int FRegTRIType2_n;

	private int FRegEdge2_n;

	private int FRegTRIValue2_f;

	private IContainer components;

	private SimpleButton btnOK;

	private SimpleButton btnCancel;

	private PanelControl pnlWork;

	private SimpleButton btnApply;

	private TextEdit edtTRIValue2;

	private LabelControl lblTRIValue2;

	private LabelControl lblEdge2;

	private LabelControl lblTRIType2;

	private TextEdit edtTRIValue1;

	private LabelControl lblTRIValue1;

	private LabelControl lblEdge1;

	private LabelControl lblTRIType1;

	private TextEdit edtSetValue;

	private LabelControl lblSetValue;

	private LabelControl lblMode;

	private ComboBoxEdit cbbMode;

	private ComboBoxEdit cbbEdge2;

	private ComboBoxEdit cbbTRIType2;

	private ComboBoxEdit cbbEdge1;

	private ComboBoxEdit cbbTRIType1;

	public FormMFTimeTest()
	{
		InitializeComponent();
		btnCancel.Click += btnCancel_Click;
		btnOK.Click += btnOK_Click;
		btnApply.Click += btnApply_Click;
		PutLabelHint();
		FRegMode_n = 940;
		FRegSetValue_f = 941;
		FRegTRIType1_n = 942;
		FRegEdge1_n = 943;
		FRegTRIValue1_f = 944;
		FRegTRIType2_n = 945;
		FRegEdge2_n = 946;
		FRegTRIValue2_f = 947;
		// An item's position is its stored code. For example, choosing "CVH" gives SelectedIndex
		// 3, and MgrData and PutCmd write 3 for register 940.
		cbbMode.Properties.Items.Clear();
		cbbMode.Properties.Items.Add("Off");
		cbbMode.Properties.Items.Add("CCH");
		cbbMode.Properties.Items.Add("CCL");
		cbbMode.Properties.Items.Add("CVH");
		cbbMode.Properties.Items.Add("CVL");
		cbbMode.Properties.Items.Add("CPH");
		cbbMode.Properties.Items.Add("CPL");
		cbbMode.Properties.Items.Add("CRH");
		cbbMode.Properties.Items.Add("CRL");
		// Every combo starts on its first item, so a fresh form has index 0 everywhere.
		cbbMode.SelectedIndex = 0;
		cbbTRIType1.Properties.Items.Clear();
		cbbTRIType1.Properties.Items.Add("Vol");
		cbbTRIType1.Properties.Items.Add("Cur");
		cbbTRIType1.SelectedIndex = 0;
		cbbEdge1.Properties.Items.Clear();
		cbbEdge1.Properties.Items.Add("Up");
		cbbEdge1.Properties.Items.Add("Down");
		cbbEdge1.SelectedIndex = 0;
		cbbTRIType2.Properties.Items.Clear();
		// The second trigger's combos copy the first trigger's items, so both triggers share one
		// code table. The first lists must be filled before these copies are made.
		cbbTRIType2.Properties.Items.AddRange(cbbTRIType1.Properties.Items);
		cbbTRIType2.SelectedIndex = 0;
		cbbEdge2.Properties.Items.Clear();
		cbbEdge2.Properties.Items.AddRange(cbbEdge1.Properties.Items);
		cbbEdge2.SelectedIndex = 0;
	}

	protected override void MgrData(bool ARead, N61100.Host.TChlPage AChl)
	{
		if (ARead)
		{
			// Integer settings are read with 0 passed as the default and applied directly as
			// SelectedIndex, and float settings restore the stored text. On write, each combo's
			// index and each edit's text are stored as they are.
			cbbMode.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegMode_n, 0);
			edtSetValue.Text = AChl.INIMgr.ReadRegValue(FRegSetValue_f, "0");
			cbbTRIType1.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegTRIType1_n, 0);
			cbbEdge1.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegEdge1_n, 0);
			edtTRIValue1.Text = AChl.INIMgr.ReadRegValue(FRegTRIValue1_f, "0");
			cbbTRIType2.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegTRIType2_n, 0);
			cbbEdge2.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegEdge2_n, 0);
			edtTRIValue2.Text = AChl.INIMgr.ReadRegValue(FRegTRIValue2_f, "0");
		}
		else
		{
			AChl.INIMgr.WriteRegValue(FRegMode_n, cbbMode.SelectedIndex);
			AChl.INIMgr.WriteRegValue(FRegSetValue_f, edtSetValue.Text);
			AChl.INIMgr.WriteRegValue(FRegTRIType1_n, cbbTRIType1.SelectedIndex);
			AChl.INIMgr.WriteRegValue(FRegEdge1_n, cbbEdge1.SelectedIndex);
			AChl.INIMgr.WriteRegValue(FRegTRIValue1_f, edtTRIValue1.Text);
			AChl.INIMgr.WriteRegValue(FRegTRIType2_n, cbbTRIType2.SelectedIndex);
			AChl.INIMgr.WriteRegValue(FRegEdge2_n, cbbEdge2.SelectedIndex);
			AChl.INIMgr.WriteRegValue(FRegTRIValue2_f, edtTRIValue2.Text);
		}
	}

	protected override void ReadValueRange(N61100.Host.TChlPage AChl)
	{
		AChl.HostChl.LockPort();
		try
		{
			// Each register is read separately, and a failed read leaves its control as it was.
			// Successful integer reads set the combo index directly, and float values are shown
			// with two decimals.
			double floatValue = default(double);
			int intValue = default(int);
			if (AChl.HostChl.ReadInt(FRegMode_n, out intValue))
				cbbMode.SelectedIndex = intValue;
			if (AChl.HostChl.ReadFloat(FRegSetValue_f, out floatValue))
				PutEditValue(floatValue, edtSetValue, 2);
			if (AChl.HostChl.ReadInt(FRegTRIType1_n, out intValue))
				cbbTRIType1.SelectedIndex = intValue;
			if (AChl.HostChl.ReadInt(FRegEdge1_n, out intValue))
				cbbEdge1.SelectedIndex = intValue;
			if (AChl.HostChl.ReadFloat(FRegTRIValue1_f, out floatValue))
				PutEditValue(floatValue, edtTRIValue1, 2);
			if (AChl.HostChl.ReadInt(FRegTRIType2_n, out intValue))
				cbbTRIType2.SelectedIndex = intValue;
			if (AChl.HostChl.ReadInt(FRegEdge2_n, out intValue))
				cbbEdge2.SelectedIndex = intValue;
			if (AChl.HostChl.ReadFloat(FRegTRIValue2_f, out floatValue))
				PutEditValue(floatValue, edtTRIValue2, 2);
		}
		finally
		{
			AChl.HostChl.UnlockPort();
		}
	}

	protected override bool CheckTJ()
	{
		bool result = false;
		// Each combo must have a selection, so a SelectedIndex of -1 fails, and each value edit
		// must be non-negative. Checks stop at the first failure with one message naming that
		// field's label hint.
		if (cbbMode.SelectedIndex < 0)
		{
			PublicSys.InfMsg(GetLabelHint(lblMode) + "," + TAppPublic.C_Error);
			return result;
		}
		if (TAppDevExpress.GetEdtValue(edtSetValue, -99) < 0.0)
		{
			PublicSys.InfMsg(GetLabelHint(lblSetValue) + "," + TAppPublic.C_Error);
			return result;
		}
		if (cbbTRIType1.SelectedIndex < 0)
		{
			PublicSys.InfMsg(GetLabelHint(lblTRIType1) + "," + TAppPublic.C_Error);
			return result;
		}
		if (cbbEdge1.SelectedIndex < 0)
		{
			PublicSys.InfMsg(GetLabelHint(lblEdge1) + "," + TAppPublic.C_Error);
			return result;
		}
		if (TAppDevExpress.GetEdtValue(edtTRIValue1, -99) < 0.0)
		{
			PublicSys.InfMsg(GetLabelHint(lblTRIValue1) + "," + TAppPublic.C_Error);
			return result;
		}
		if (cbbTRIType2.SelectedIndex < 0)
		{
			PublicSys.InfMsg(GetLabelHint(lblTRIType2) + "," + TAppPublic.C_Error);
			return result;
		}
		if (cbbEdge2.SelectedIndex < 0)
		{
			PublicSys.InfMsg(GetLabelHint(lblEdge2) + "," + TAppPublic.C_Error);
			return result;
		}
		if (TAppDevExpress.GetEdtValue(edtTRIValue2, -99) < 0.0)
		{
			PublicSys.InfMsg(GetLabelHint(lblTRIValue2) + "," + TAppPublic.C_Error);
			return result;
		}
		return true;
	}

	protected override bool PutCmd(N61100.Host.TChlPage AChl, ref string AErrStr)
	{
		bool written = false;
		AChl.HostChl.LockPort();
		try
		{
			string errText = "";
			// Writes go in this order: mode, set value, then trigger 1's type, edge and value,
			// then trigger 2's likewise. The first failure fills AErrStr with the label hint, a
			// line break and the device error and returns false, leaving earlier writes in place.
			// Float writes pass an empty unit caption.
			written = AChl.HostChl.WriteInt(FRegMode_n, cbbMode.SelectedIndex, out errText);
			if (!written)
			{
				AErrStr = GetLabelHint(lblMode) + PubTypes.NewLines + errText;
				return written;
			}
			written = AChl.HostChl.WriteFloat(FRegSetValue_f, TAppDevExpress.GetEdtValue(edtSetValue, -99), out errText, "");
			if (!written)
			{
				AErrStr = GetLabelHint(lblSetValue) + PubTypes.NewLines + errText;
				return written;
			}
			written = AChl.HostChl.WriteInt(FRegTRIType1_n, cbbTRIType1.SelectedIndex, out errText);
			if (!written)
			{
				AErrStr = GetLabelHint(lblTRIType1) + PubTypes.NewLines + errText;
				return written;
			}
			written = AChl.HostChl.WriteInt(FRegEdge1_n, cbbEdge1.SelectedIndex, out errText);
			if (!written)
			{
				AErrStr = GetLabelHint(lblEdge1) + PubTypes.NewLines + errText;
				return written;
			}
			written = AChl.HostChl.WriteFloat(FRegTRIValue1_f, TAppDevExpress.GetEdtValue(edtTRIValue1, -99), out errText, "");
			if (!written)
			{
				AErrStr = GetLabelHint(lblTRIValue1) + PubTypes.NewLines + errText;
				return written;
			}
			written = AChl.HostChl.WriteInt(FRegTRIType2_n, cbbTRIType2.SelectedIndex, out errText);
			if (!written)
			{
				AErrStr = GetLabelHint(lblTRIType2) + PubTypes.NewLines + errText;
				return written;
			}
			written = AChl.HostChl.WriteInt(FRegEdge2_n, cbbEdge2.SelectedIndex, out errText);
			if (!written)
			{
				AErrStr = GetLabelHint(lblEdge2) + PubTypes.NewLines + errText;
				return written;
			}
			written = AChl.HostChl.WriteFloat(FRegTRIValue2_f, TAppDevExpress.GetEdtValue(edtTRIValue2, -99), out errText, "");
			if (!written)
			{
				AErrStr = GetLabelHint(lblTRIValue2) + PubTypes.NewLines + errText;
				return written;
			}
			// Returning from inside try still runs finally, so the port lock is released on
			// success and on each early return.
			return true;
		}
		finally
		{
			AChl.HostChl.UnlockPort();
		}
	}

	protected override void Dispose(bool disposing)
	{
		// The components container is disposed only when disposing is true, and then the base form
		// is disposed.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMFTimeTest));
		btnOK = new SimpleButton();
		btnCancel = new SimpleButton();
		pnlWork = new PanelControl();
		lblMode = new LabelControl();
		cbbMode = new ComboBoxEdit();
		lblTRIValue2 = new LabelControl();
		edtTRIValue2 = new TextEdit();
		lblTRIValue1 = new LabelControl();
		edtTRIValue1 = new TextEdit();
		cbbEdge2 = new ComboBoxEdit();
		lblEdge2 = new LabelControl();
		cbbEdge1 = new ComboBoxEdit();
		lblEdge1 = new LabelControl();
		cbbTRIType2 = new ComboBoxEdit();
		lblTRIType2 = new LabelControl();
		cbbTRIType1 = new ComboBoxEdit();
		lblTRIType1 = new LabelControl();
		edtSetValue = new TextEdit();
		lblSetValue = new LabelControl();
		btnApply = new SimpleButton();
		((ISupportInitialize)pnlWork).BeginInit();
		pnlWork.SuspendLayout();
		((ISupportInitialize)cbbMode.Properties).BeginInit();
		((ISupportInitialize)edtTRIValue2.Properties).BeginInit();
		((ISupportInitialize)edtTRIValue1.Properties).BeginInit();
		((ISupportInitialize)cbbEdge2.Properties).BeginInit();
		((ISupportInitialize)cbbEdge1.Properties).BeginInit();
		((ISupportInitialize)cbbTRIType2.Properties).BeginInit();
		((ISupportInitialize)cbbTRIType1.Properties).BeginInit();
		((ISupportInitialize)edtSetValue.Properties).BeginInit();
		SuspendLayout();
		resources.ApplyResources(btnOK, "btnOK");
		btnOK.Name = "btnOK";
		resources.ApplyResources(btnCancel, "btnCancel");
		btnCancel.Name = "btnCancel";
		resources.ApplyResources(pnlWork, "pnlWork");
		pnlWork.Controls.Add(lblMode);
		pnlWork.Controls.Add(cbbMode);
		pnlWork.Controls.Add(lblTRIValue2);
		pnlWork.Controls.Add(edtTRIValue2);
		pnlWork.Controls.Add(lblTRIValue1);
		pnlWork.Controls.Add(edtTRIValue1);
		pnlWork.Controls.Add(cbbEdge2);
		pnlWork.Controls.Add(lblEdge2);
		pnlWork.Controls.Add(cbbEdge1);
		pnlWork.Controls.Add(lblEdge1);
		pnlWork.Controls.Add(cbbTRIType2);
		pnlWork.Controls.Add(lblTRIType2);
		pnlWork.Controls.Add(cbbTRIType1);
		pnlWork.Controls.Add(lblTRIType1);
		pnlWork.Controls.Add(edtSetValue);
		pnlWork.Controls.Add(lblSetValue);
		pnlWork.Name = "pnlWork";
		resources.ApplyResources(lblMode, "lblMode");
		lblMode.Name = "lblMode";
		resources.ApplyResources(cbbMode, "cbbMode");
		cbbMode.Name = "cbbMode";
		cbbMode.Properties.Buttons.AddRange(new EditorButton[1] { new EditorButton((ButtonPredefines)resources.GetObject("cbbMode.Properties.Buttons")) });
		cbbMode.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		resources.ApplyResources(lblTRIValue2, "lblTRIValue2");
		lblTRIValue2.Name = "lblTRIValue2";
		resources.ApplyResources(edtTRIValue2, "edtTRIValue2");
		edtTRIValue2.Name = "edtTRIValue2";
		resources.ApplyResources(lblTRIValue1, "lblTRIValue1");
		lblTRIValue1.Name = "lblTRIValue1";
		resources.ApplyResources(edtTRIValue1, "edtTRIValue1");
		edtTRIValue1.Name = "edtTRIValue1";
		resources.ApplyResources(cbbEdge2, "cbbEdge2");
		cbbEdge2.Name = "cbbEdge2";
		cbbEdge2.Properties.Buttons.AddRange(new EditorButton[1] { new EditorButton((ButtonPredefines)resources.GetObject("cbbEdge2.Properties.Buttons")) });
		cbbEdge2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		resources.ApplyResources(lblEdge2, "lblEdge2");
		lblEdge2.Name = "lblEdge2";
		resources.ApplyResources(cbbEdge1, "cbbEdge1");
		cbbEdge1.Name = "cbbEdge1";
		cbbEdge1.Properties.Buttons.AddRange(new EditorButton[1] { new EditorButton((ButtonPredefines)resources.GetObject("cbbEdge1.Properties.Buttons")) });
		cbbEdge1.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		resources.ApplyResources(lblEdge1, "lblEdge1");
		lblEdge1.Name = "lblEdge1";
		resources.ApplyResources(cbbTRIType2, "cbbTRIType2");
		cbbTRIType2.Name = "cbbTRIType2";
		cbbTRIType2.Properties.Buttons.AddRange(new EditorButton[1] { new EditorButton((ButtonPredefines)resources.GetObject("cbbTRIType2.Properties.Buttons")) });
		cbbTRIType2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		resources.ApplyResources(lblTRIType2, "lblTRIType2");
		lblTRIType2.Name = "lblTRIType2";
		resources.ApplyResources(cbbTRIType1, "cbbTRIType1");
		cbbTRIType1.Name = "cbbTRIType1";
		cbbTRIType1.Properties.Buttons.AddRange(new EditorButton[1] { new EditorButton((ButtonPredefines)resources.GetObject("cbbTRIType1.Properties.Buttons")) });
		cbbTRIType1.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		resources.ApplyResources(lblTRIType1, "lblTRIType1");
		lblTRIType1.Name = "lblTRIType1";
		resources.ApplyResources(edtSetValue, "edtSetValue");
		edtSetValue.Name = "edtSetValue";
		resources.ApplyResources(lblSetValue, "lblSetValue");
		lblSetValue.Name = "lblSetValue";
		resources.ApplyResources(btnApply, "btnApply");
		btnApply.Name = "btnApply";
		Appearance.Options.UseFont = true;
		resources.ApplyResources(this, "$this");
		Controls.Add(btnApply);
		Controls.Add(btnOK);
		Controls.Add(btnCancel);
		Controls.Add(pnlWork);
		IconOptions.ShowIcon = false;
		Name = "FormMFTimeTest";
		((ISupportInitialize)pnlWork).EndInit();
		pnlWork.ResumeLayout(performLayout: false);
		pnlWork.PerformLayout();
		((ISupportInitialize)cbbMode.Properties).EndInit();
		((ISupportInitialize)edtTRIValue2.Properties).EndInit();
		((ISupportInitialize)edtTRIValue1.Properties).EndInit();
		((ISupportInitialize)cbbEdge2.Properties).EndInit();
		((ISupportInitialize)cbbEdge1.Properties).EndInit();
		((ISupportInitialize)cbbTRIType2.Properties).EndInit();
		((ISupportInitialize)cbbTRIType1.Properties).EndInit();
		((ISupportInitialize)edtSetValue.Properties).EndInit();
		ResumeLayout(performLayout: false);
	}
}
