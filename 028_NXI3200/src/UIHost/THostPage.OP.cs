/*
 * Keeps the channel pages a host page acts on, and turns each operation into either a direct call
 * on one channel or a dialog for a chosen set of channels. PutChl replaces the list, so it has to
 * be called before any operation has something to act on. Every operation does nothing when the
 * list is empty. With one channel the operation uses it directly, and the dialog gets that channel
 * with a null list. With more than one, a FormChooseChl is shown first and work goes on only if
 * its IsUpdate is true; the target dialog then gets a null channel and the chosen list.
 * VisiblePortName is copied onto the chooser and onto most of the dialogs created here.
 */
using CPubN611.APIInstrument;
using FenveDor;
using NXI3200.Config;
using NXI3200.Host;
using NXI3200.UIHost.SEQ;
using NXI3200.UIHost.SEQ_CC;
using System.Collections.Generic;

namespace NXI3200.UIHost
{
	internal class THostPageOP
	{
		/// <summary>
		/// Index 0 of this list is what SelectedChl returns and what ChkChlIsOK and every
		/// single-channel path use.
		/// </summary>
		private TChlPageList FChlList;

		public THostPageOP()
		{
			// Starts false; later changes reach only dialogs created after the change, because the
			// value is copied when each dialog is built.
			this.VisiblePortName = false;
			this.FChlList = new TChlPageList();
		}

		public void PutChl(TChlPage AChl)
		{
			// The list is cleared first, so after this call it holds exactly the given channel.
			this.FChlList.Clear();
			this.FChlList.Add(AChl);
		}

		public void PutChl(TChlPageList AChlList)
		{
			this.FChlList.Clear();
			this.FChlList.AddRange(AChlList);
		}

		/// <summary>
		/// Checks only the first channel. It returns false when the list is empty or that channel
		/// is disabled, and also when the channel is warning, after showing a message when AbHint
		/// is set.
		/// </summary>
		public bool ChkChlIsOK(bool AbHint = false)
		{
			bool result = false;
			if (this.FChlList.Count != 0)
			{
				if (this.FChlList[0].Enabled)
				{
					if (this.FChlList[0].IsWarning)
					{
						if (AbHint)
						{
							PublicSys.InfMsg(LangMRs.THostPage_ChkChlIsOK);
						}
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns null for an empty list and otherwise the first channel, the same one ChkChlIsOK
		/// checks.
		/// </summary>
		public TChlPage SelectedChl
		{
			get
			{
				TChlPage result;
				if (this.FChlList.Count == 0)
				{
					result = null;
				}
				else
				{
					result = this.FChlList[0];
				}
				return result;
			}
		}

		public bool VisiblePortName
		{
			get;
			set;
		}

		/// <summary>
		/// Several functions share one form class, and PutMF tells the form which function it
		/// serves. ABat matters only for CC, CR, CV and CP, where it picks FormMFCCBat over
		/// FormMFCC. Any function not listed, such as OFF, gives null, and callers then show
		/// nothing.
		/// </summary>
		private IFormMF CreateDlgMF(TDevModeFunc AMF, bool ABat)
		{
			IFormMF formMF = null;
			switch (AMF)
			{
			case TDevModeFunc.CC:
			case TDevModeFunc.CR:
			case TDevModeFunc.CV:
			case TDevModeFunc.CP:
				if (ABat)
				{
					formMF = new FormMFCCBat();
				}
				else
				{
					formMF = new FormMFCC();
				}
				break;
			case TDevModeFunc.CA:
			case TDevModeFunc.CL:
			case TDevModeFunc.CV_Load:
			case TDevModeFunc.DC_R:
				formMF = new FormMFCCD();
				break;
			case TDevModeFunc.CCD:
				formMF = new FormMFShortTest();
				break;
			case TDevModeFunc.Off2:
				formMF = new FormMFDischarge();
				break;
			case TDevModeFunc.VON:
				formMF = new FormMFVon();
				break;
			case TDevModeFunc.OCP:
				formMF = new FormMFOCP();
				break;
			case TDevModeFunc.OPP:
				formMF = new FormMFOPP();
				break;
			case TDevModeFunc.LE:
				formMF = new FormMFLE();
				break;
			case TDevModeFunc.DCS:
				formMF = new FormMFDynScan();
				break;
			case TDevModeFunc.FunctionTest:
				formMF = new FormMFTimeTest();
				break;
			case TDevModeFunc.OVP:
				formMF = new FormMFOVP();
				break;
			case TDevModeFunc.MPPT_CC:
			case TDevModeFunc.MPPT_CV:
			case TDevModeFunc.MPPT_CP:
				formMF = new FormMFCVCC();
				break;
			case TDevModeFunc.MPPT_CR:
				formMF = new FormMFCVCR();
				break;
			case TDevModeFunc.MPPT_LED:
				formMF = new FormMFLED();
				break;
			}
			if (formMF != null)
			{
				formMF.PutMF(AMF);
				formMF.VisiblePortName = this.VisiblePortName;
			}
			return formMF;
		}

		public FormChooseChl CreateDlgChooseChl()
		{
			return new FormChooseChl
			{
				VisiblePortName = this.VisiblePortName
			};
		}

		/// <summary>
		/// AOP is converted with NAPIConst.IntToDevFunc. The chooser is given that function and
		/// loaded with all channels. The single-channel path always uses the non-batch form.
		/// </summary>
		public void PutStart(int AOP)
		{
			if (this.FChlList.Count != 0)
			{
				TDevModeFunc tDevModeFunc = NAPIConst.IntToDevFunc(AOP);
				if (this.FChlList.Count > 1)
				{
					TChlPageList tChlPageList = new TChlPageList();
					FormChooseChl formChooseChl = this.CreateDlgChooseChl();
					formChooseChl.MF = tDevModeFunc;
					formChooseChl.LoadChl_All(this.FChlList, true);
					formChooseChl.ShowDialog();
					bool isUpdate = formChooseChl.IsUpdate;
					if (isUpdate)
					{
						formChooseChl.GetDestChl(tChlPageList);
						// The chooser's IndependentSetValue result decides whether the batch
						// variant of the form is built.
						bool ABat = formChooseChl.IndependentSetValue();
						IFormMF formMF = this.CreateDlgMF(tDevModeFunc, ABat);
						if (formMF != null)
						{
							formMF.PutChl(null, tChlPageList);
							formMF.ShowDialog();
						}
					}
				}
				else
				{
					IFormMF formMF2 = this.CreateDlgMF(tDevModeFunc, false);
					if (formMF2 != null)
					{
						formMF2.PutChl(this.FChlList[0], null);
						formMF2.ShowDialog();
					}
				}
			}
		}

		/// <summary>
		/// Several channels are offered through LoadChl_OFF with MF set to OFF. A lone channel that
		/// IsON is refused with a message instead. PutFileBH(1) is applied before the editor is
		/// shown.
		/// </summary>
		public void EditSEQ()
		{
			if (this.FChlList.Count != 0)
			{
				FormMgrSEQ formMgrSEQ = null;
				if (this.FChlList.Count > 1)
				{
					TChlPageList tChlPageList = new TChlPageList();
					FormChooseChl formChooseChl = this.CreateDlgChooseChl();
					formChooseChl.MF = TDevModeFunc.OFF;
					formChooseChl.LoadChl_OFF(this.FChlList, true);
					formChooseChl.ShowDialog();
					// If the choice is not accepted, the method returns before any editor exists.
					if (!formChooseChl.IsUpdate)
					{
						return;
					}
					formChooseChl.GetDestChl(tChlPageList);
					formMgrSEQ = new FormMgrSEQ();
					formMgrSEQ.PutChl(null, tChlPageList);
				}
				else
				{
					if (this.FChlList[0].IsON)
					{
						PublicSys.InfMsg(LangMRs.EditSEQ);
						return;
					}
					formMgrSEQ = new FormMgrSEQ();
					formMgrSEQ.PutChl(this.FChlList[0], null);
				}
				// This is never null here, because each branch either assigns it or returns.
				if (formMgrSEQ != null)
				{
					formMgrSEQ.PutFileBH(1);
					formMgrSEQ.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Unlike EditSEQ, there is no IsON check, and the chooser loads all channels without an
		/// MF.
		/// </summary>
		public void RunSEQ()
		{
			if (this.FChlList.Count != 0)
			{
				FormSEQStart formSEQStart = null;
				if (this.FChlList.Count > 1)
				{
					TChlPageList tChlPageList = new TChlPageList();
					FormChooseChl formChooseChl = this.CreateDlgChooseChl();
					formChooseChl.LoadChl_All(this.FChlList, true);
					formChooseChl.ShowDialog();
					if (!formChooseChl.IsUpdate)
					{
						return;
					}
					formChooseChl.GetDestChl(tChlPageList);
					formSEQStart = new FormSEQStart();
					formSEQStart.VisiblePortName = this.VisiblePortName;
					formSEQStart.PutChl(null, tChlPageList);
				}
				else
				{
					formSEQStart = new FormSEQStart();
					formSEQStart.VisiblePortName = this.VisiblePortName;
					formSEQStart.PutChl(this.FChlList[0], null);
				}
				if (formSEQStart != null)
				{
					formSEQStart.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Follows EditSEQ step for step with the list editor and reuses the EditSEQ message, so
		/// both editors refuse a lone channel that IsON in the same way.
		/// </summary>
		public void EditListM()
		{
			if (this.FChlList.Count != 0)
			{
				FormMgrListM formMgrListM;
				if (this.FChlList.Count > 1)
				{
					TChlPageList tChlPageList = new TChlPageList();
					FormChooseChl formChooseChl = this.CreateDlgChooseChl();
					formChooseChl.MF = TDevModeFunc.OFF;
					formChooseChl.LoadChl_OFF(this.FChlList, true);
					formChooseChl.ShowDialog();
					if (!formChooseChl.IsUpdate)
					{
						return;
					}
					formChooseChl.GetDestChl(tChlPageList);
					formMgrListM = new FormMgrListM();
					formMgrListM.PutChl(null, tChlPageList);
				}
				else
				{
					if (this.FChlList[0].IsON)
					{
						PublicSys.InfMsg(LangMRs.EditSEQ);
						return;
					}
					formMgrListM = new FormMgrListM();
					formMgrListM.PutChl(this.FChlList[0], null);
				}
				formMgrListM.PutFileBH(1);
				formMgrListM.ShowDialog();
			}
		}

		/// <summary>
		/// Follows RunSEQ with the list start dialog: all channels are offered and no IsON check is
		/// made.
		/// </summary>
		public void RunListM()
		{
			if (this.FChlList.Count != 0)
			{
				FormListMStart formListMStart;
				if (this.FChlList.Count > 1)
				{
					TChlPageList tChlPageList = new TChlPageList();
					FormChooseChl formChooseChl = this.CreateDlgChooseChl();
					formChooseChl.LoadChl_All(this.FChlList, true);
					formChooseChl.ShowDialog();
					if (!formChooseChl.IsUpdate)
					{
						return;
					}
					formChooseChl.GetDestChl(tChlPageList);
					formListMStart = new FormListMStart();
					formListMStart.VisiblePortName = this.VisiblePortName;
					formListMStart.PutChl(null, tChlPageList);
				}
				else
				{
					formListMStart = new FormListMStart();
					formListMStart.VisiblePortName = this.VisiblePortName;
					formListMStart.PutChl(this.FChlList[0], null);
				}
				formListMStart.ShowDialog();
			}
		}

		/// <summary>
		/// The chooser is loaded through LoadChl_OFF, and StartTest runs on each entry of its
		/// DestChl in order. A lone channel gets StartTest without any state check.
		/// </summary>
		public void PutON()
		{
			if (this.FChlList.Count != 0)
			{
				if (this.FChlList.Count > 1)
				{
					FormChooseChl formChooseChl = this.CreateDlgChooseChl();
					formChooseChl.LoadChl_OFF(this.FChlList, true);
					formChooseChl.ShowDialog();
					if (formChooseChl.IsUpdate)
					{
						for (int i = 0; i < formChooseChl.DestChl.Count; i++)
						{
							formChooseChl.DestChl[i].StartTest();
						}
					}
				}
				else
				{
					this.FChlList[0].StartTest();
				}
			}
		}

		/// <summary>
		/// The chooser is loaded through LoadChl_ON, and each entry of DestChl gets StopTest(true),
		/// as does a lone channel.
		/// </summary>
		public void PutOFF()
		{
			if (this.FChlList.Count != 0)
			{
				if (this.FChlList.Count > 1)
				{
					FormChooseChl formChooseChl = this.CreateDlgChooseChl();
					formChooseChl.LoadChl_ON(this.FChlList, true);
					formChooseChl.ShowDialog();
					if (formChooseChl.IsUpdate)
					{
						for (int i = 0; i < formChooseChl.DestChl.Count; i++)
						{
							formChooseChl.DestChl[i].StopTest(true);
						}
					}
				}
				else
				{
					this.FChlList[0].StopTest(true);
				}
			}
		}

		/// <summary>
		/// Loading and iteration match PutOFF; each chosen channel, or the lone one, gets its own
		/// PutShort call.
		/// </summary>
		public void PutShort()
		{
			if (this.FChlList.Count != 0)
			{
				if (this.FChlList.Count > 1)
				{
					FormChooseChl formChooseChl = this.CreateDlgChooseChl();
					formChooseChl.LoadChl_ON(this.FChlList, true);
					formChooseChl.ShowDialog();
					if (formChooseChl.IsUpdate)
					{
						for (int i = 0; i < formChooseChl.DestChl.Count; i++)
						{
							formChooseChl.DestChl[i].PutShort();
						}
					}
				}
				else
				{
					this.FChlList[0].PutShort();
				}
			}
		}

		/// <summary>
		/// The option dialog is built before any channel choice, so a function without a dialog
		/// returns without showing the chooser.
		/// </summary>
		public void PutDevOption(TDevPropFunc AMF)
		{
			if (this.FChlList.Count != 0)
			{
				IFormProp formProp = this.CreateDlgDevOption(AMF);
				if (formProp != null)
				{
					if (this.FChlList.Count > 1)
					{
						TChlPageList tChlPageList = new TChlPageList();
						FormChooseChl formChooseChl = this.CreateDlgChooseChl();
						formChooseChl.LoadChl_All(this.FChlList, true);
						formChooseChl.ShowDialog();
						bool isUpdate = formChooseChl.IsUpdate;
						if (isUpdate)
						{
							formChooseChl.GetDestChl(tChlPageList);
							formProp.PutChl(null, tChlPageList);
							formProp.ShowDialog();
						}
					}
					else
					{
						formProp.PutChl(this.FChlList[0], null);
						formProp.ShowDialog();
					}
				}
			}
		}

		/// <summary>
		/// The cast has no range check; a value with no dialog makes CreateDlgDevOption return
		/// null, so nothing is shown.
		/// </summary>
		public void PutDevOption(int AOP)
		{
			this.PutDevOption((TDevPropFunc)AOP);
		}

		/// <summary>
		/// Only Option and Option_Other produce a form; every other value returns null and skips
		/// PutMF.
		/// </summary>
		private IFormProp CreateDlgDevOption(TDevPropFunc AMF)
		{
			IFormProp formProp = null;
			if (AMF == TDevPropFunc.Option)
			{
				formProp = new FormMFDevProtectV2();
			}
			else if (AMF == TDevPropFunc.Option_Other)
			{
				formProp = new FormMFDevOnther();
			}
			if (formProp != null)
			{
				formProp.PutMF(AMF);
			}
			return formProp;
		}

		/// <summary>
		/// Acts on every channel in the list, with no chooser; an empty list does nothing. Each
		/// channel gets the same arguments, 24 and AfxAppConfig.CustomDirData.
		/// </summary>
		public void RDStart()
		{
			for (int i = 0; i < this.FChlList.Count; i++)
			{
				this.FChlList[i].RecordDAT.StartB(24, AfxAppConfig.CustomDirData);
			}
		}

		/// <summary>
		/// Calls Stop on every channel in the list, whether or not RDStart was called first.
		/// </summary>
		public void RDStop()
		{
			for (int i = 0; i < this.FChlList.Count; i++)
			{
				this.FChlList[i].RecordDAT.Stop();
			}
		}
	}
}
