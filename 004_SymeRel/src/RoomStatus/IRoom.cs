/*
 * Declares a contract for a selectable display element. It has an ID, a title, a size, visibility
 * flags, and events for selection, click and popup menu. Its Put methods push text and a brush
 * into the element, and ToUI returns the element to place in a WPF tree.
 */
using System;
using System.Windows;

namespace SymeRel.RoomStatus
{
	interface IRoom
	{
		#region property

		Int32 ID { get; set; }
		String Title { get; set; }

		String DisabledText { get; set; }
		bool EnabledShow { get; set; }
		bool VisibleImgSave { get; set; }
		bool VisibleTXErr { get; set; }

		Boolean Selected { get; set; }

		Double Width { get; set; }
		Double Height { get; set; }

		#endregion property

		#region Event

		event RoutedEventHandler OnSelectedItem;
		event System.Windows.RoutedEventHandler OnMyClick;
		event System.Windows.RoutedEventHandler OnMyPopupMenu;

		#endregion Event

		#region Method

		UIElement ToUI();

		void PutMF(String AValue);
		void PutOnTime(String AValue);
		void PutTXErrText(String AValue);

		void PutZHRetStr(int AIndex, String AStrL, String AStrR);

		void PutDevStates(String AValue);

		void PutZTColor(System.Windows.Media.Brush AColor);

		void PutValueDW(int ADTRow, String AText);

		void PutValue(int ADTRow, String AText);
		void PutValueHead(int ADTRow, String AText);

		#endregion Method
	}
}
