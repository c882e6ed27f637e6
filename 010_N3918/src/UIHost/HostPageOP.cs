/*
 * Opens operation dialogs for channels, either for the selected channel or for a set picked in a
 * channel chooser, and stops tests on channels chosen by the user. HVSelectedItemArgs wraps a
 * selected object.
 */
using CPub;
using FenveDor;
using N3918.Host;
using System.Windows.Forms;

namespace N3918.UIHost
{
	internal class THostPageOP
	{
		public THostPageOP()
		{
			VisiblePortName = false;
		}

		public bool VisiblePortName
		{
			get;
			set;
		}

		public TChlPage SelectedChl
		{
			get;
			set;
		}

		public TChlPageList ChlList
		{
			get;
			set;
		}

		public void PutStart(int AOP, bool ABat)
		{
			IFormMFInterface OPForm = null;
			Form FormMF = null;
			// Only codes 1 and 10 have a dialog; any other code returns without showing anything.
			if (AOP == 1 || AOP == 10)
			{
				FormMF = new FormMFPower();
				OPForm = FormMF as FormMFPower;
			}
			if (FormMF == null)
			{
				return ;
			}
			if (!ABat)
			{
				OPForm.PutChl(SelectedChl, null);
				OPForm.ShowDialog();
			}
			else
			{
				TChlPageList DestChl = new TChlPageList();
				FormChooseChl ChooseChl = new FormChooseChl();
				ChooseChl.LoadChl(ChlList, 0, true);
				ChooseChl.ShowDialog();
				bool StartIt = ChooseChl.IsUpdate;
				if (StartIt)
				{
					ChooseChl.GetDestChl(DestChl);
				}
				// Cancelling the chooser (IsUpdate false) ends the batch start before the
				// operation dialog opens.
				if (!StartIt)
				{
					return ;
				}
				OPForm.PutChl(null, DestChl);
				OPForm.ShowDialog();
			}
		}

		public void PutON()
		{
		}

		public void PutOFF()
		{
			FormChooseChl ChooseChl = new FormChooseChl();
			// Mode 1 of the chooser is used here; every confirmed channel has StopTest(true)
			// called on it in list order.
			ChooseChl.LoadChl(ChlList, 1, true);
			ChooseChl.ShowDialog();
			if (ChooseChl.IsUpdate)
			{
				for (int i = 0; i < ChooseChl.DestChannel.Count; i++)
				{
					ChooseChl.DestChannel[i].StopTest(true);
				}
			}
		}
	}

	public class HVSelectedItemArgs
	{
		public HVSelectedItemArgs(object ASelected)
		{
			Selected = ASelected;
		}

		public object Selected;
	}
}
