/*
 * Wraps a SciChart surface named sciCore as a time chart: one DateTime X axis is shared by four
 * numeric Y axes (voltage, current, power, resistance), and each Y axis has its own line and data
 * series at the same list index. CreateChart must run first. It builds the X axis, then the Y
 * axes, then the lines that refer to both, and in FX mode it also adds the interaction modifiers
 * and a context menu. Callers then feed points with AddLine, which also tracks the min and max of
 * each axis for UpdateYRange. They move the time window with UpdateXRange or ScrollTime. Context
 * menu items switch modifiers on and off by rebuilding the modifier group.
 */
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Data.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SymeRel.NChart
{
	public partial class FrameSciChart : UserControl
	{

		#region define

		/// <summary>
		/// Index of the highlighted axis: its line is drawn yellow, and PutYVisible never hides it
		/// or detaches its data.
		/// </summary>
		int FLY;
		/// <summary>
		/// Running bounds per axis index. ClearData resets them to the -99 marker and AddLine
		/// updates them. There are six slots, of which the four axes use indices 0 to 3.
		/// </summary>
		double[] FDataYMin;
		double[] FDataYMax;
		DateTimeAxis FTimeAxis;

		List<FastLineRenderableSeries> FRenderableSeries;
		List<TVoltCurData> FDataSeries;
		List<NumericAxis> FYAxisList;
		int FLangID;
		bool FFXMode;
		//缩放
		IChartModifier FZoomChartModifier;
		/// <summary>
		/// This is built in FX mode but is not placed in the modifier group at start. The cursor
		/// menu item adds or removes it through EnabledCursor.
		/// </summary>
		RolloverModifier FTooltipChartModifier;
		//滚动标记
		bool FScrollMode;

		/// <summary>
		/// The current time window. ScrollTime keeps its width when it moves it.
		/// </summary>
		DateTime FMinData;
		DateTime FMaxData;

		// 右键菜单
		bool FEnabledZoom;
		bool FEnabledCursor;

		#endregion
			
		#region Init

		public FrameSciChart()
		{
			InitializeComponent();

			FYAxisList = new List<NumericAxis>();
			FRenderableSeries = new List<FastLineRenderableSeries>();
			FDataSeries = new List<TVoltCurData>();

			FDataYMin = new double[6];
			FDataYMax = new double[6];
		}

		public void InitShow()
		{
		}

		public void PutLangID(int ALangID)
		{
			FLangID = ALangID;
		}

		public bool FXMode
		{
			get
			{
				return FFXMode;
			}
		}

		/// <summary>
		/// Order matters here. The axes must exist before the lines bind to them, and the
		/// ScrollMode setter uses FTimeAxis. Call PutLangID before this so the menu caption is in
		/// the right language. Scroll mode ends up on only outside FX mode.
		/// </summary>
		public void CreateChart(bool AFXMode = false)
		{
			FFXMode = AFXMode;

			_InitTimeAxis();
			_InitYAxies();
			_InitDrawLine();
			_InitChartModifier();

			if (FXMode)
			{ CreateContextMenuFX(); }
			else
				CreateContextMenu();

			ScrollMode = !FXMode;
		}

		private void _InitTimeAxis()
		{
			FTimeAxis = new DateTimeAxis
			{
				AxisTitle = "时间",
				DrawMinorTicks = true,
				TextFormatting = "dd\\.hh\\:mm\\:ss"
			};
			ScrollMode = false;

			sciCore.XAxes.Clear();
			sciCore.XAxes.Add(FTimeAxis);
		}

		private void _InitYAxies()
		{
			FYAxisList.Clear();
			NumericAxis tmpYAxis = new NumericAxis
			{
				AxisTitle = "电压(V)",
				Id = "Vol",
				AxisAlignment = SciChart.Charting.Visuals.Axes.AxisAlignment.Left,

				CursorTextFormatting = "0.000",
				TextFormatting = "0.000",
			};
			FYAxisList.Add(tmpYAxis);

			tmpYAxis = new NumericAxis
			{
				AxisTitle = "电流(mA)",
				Id = "Cur",
				AxisAlignment = SciChart.Charting.Visuals.Axes.AxisAlignment.Right,

				TextFormatting = "0.000",
				CursorTextFormatting = "0.000",
			};
			FYAxisList.Add(tmpYAxis);

			tmpYAxis = new NumericAxis
			{
				AxisTitle = "功率(W)",
				Id = "Pow",
				AxisAlignment = SciChart.Charting.Visuals.Axes.AxisAlignment.Right,

				CursorTextFormatting = "0.00",
				TextFormatting = "0.00",
			};
			FYAxisList.Add(tmpYAxis);

			tmpYAxis = new NumericAxis
			{
				AxisTitle = "阻值(Ω)",
				Id = "Res",
				AxisAlignment = SciChart.Charting.Visuals.Axes.AxisAlignment.Right,

				CursorTextFormatting = "0.00",
				TextFormatting = "0.00",
			};
			FYAxisList.Add(tmpYAxis);

			for (int i = 0;i < FYAxisList.Count;i++)
			{
				FYAxisList[i].DrawMinorTicks = true;
				// Pads by 10% of the data span below and above the data when auto-ranging.
				FYAxisList[i].GrowBy = new DoubleRange(0.1, 0.1); //增长后，单个增长的比例
				FYAxisList[i].AutoRange = SciChart.Charting.Visuals.Axes.AutoRange.Once;
			}

			sciCore.YAxes.Clear();
			for (int i = 0;i < FYAxisList.Count;i++)
			{
				sciCore.YAxes.Add(FYAxisList[i]);
			}
		}

		private void _InitDrawLine()
		{
			FRenderableSeries.Clear();
			for (int i = 0;i < FYAxisList.Count;i++)
			{
				FastLineRenderableSeries line;
				if (i == FLY)
				{
					line = new FastLineRenderableSeries
					{
						Stroke = System.Windows.Media.Colors.Yellow,
						StrokeThickness = 1
					};
				}
				else
				{
					line = new FastLineRenderableSeries
					{
						Stroke = System.Windows.Media.Colors.Aqua,
						StrokeThickness = 1
					};
				}
				// Copies the line colour to the axis tick text, so each axis matches the colour of
				// its curve.
				FYAxisList[i].TickTextBrush = new System.Windows.Media.SolidColorBrush
				{
					Color = line.Stroke
				};

				line.XAxis = FTimeAxis;
				line.YAxis = FYAxisList[i];
				line.YAxisId = FYAxisList[i].Id;

				FRenderableSeries.Add(line);
			}

			FDataSeries.Clear();
			sciCore.RenderableSeries.Clear();
			for (int i = 0;i < FRenderableSeries.Count;i++)
			{
				FastLineRenderableSeries tmpLine = FRenderableSeries[i];

				sciCore.RenderableSeries.Add(tmpLine);

				// Each line gets its own data series, named after its axis title and stored at the
				// same index, so AddLine(i, ...) feeds line i.
				var tmpDS = new TVoltCurData
				{
					SeriesName = tmpLine.YAxis.AxisTitle
				};

				FDataSeries.Add(tmpDS);
				tmpLine.DataSeries = tmpDS;
			}
		}
		
		private void _InitChartModifier()
		{
			if (FXMode)
			{
				var chartModifierList = new List<IChartModifier>();
				#region 定义modifier
				chartModifierList.Add(new RubberBandXyZoomModifier());
				chartModifierList.Add(new XAxisDragModifier
				{
					ExecuteOn = SciChart.Charting.ChartModifiers.ExecuteOn.MouseLeftButton,
					DragMode = SciChart.Charting.AxisDragModes.Scale
				});
				chartModifierList.Add(new YAxisDragModifier
				{
					ExecuteOn = SciChart.Charting.ChartModifiers.ExecuteOn.MouseLeftButton,
					DragMode = SciChart.Charting.AxisDragModes.Pan
				});
				chartModifierList.Add(new ZoomExtentsModifier());
				FTooltipChartModifier = new RolloverModifier
				{
					ExecuteOn = SciChart.Charting.ChartModifiers.ExecuteOn.MouseMove,
					ShowTooltipOn = SciChart.Charting.ChartModifiers.ShowTooltipOptions.MouseHover
				};
				#endregion 定义modifier
				sciCore.ChartModifier = new ModifierGroup(chartModifierList.ToArray());
			}
		}

		private void CreateContextMenuFX()
		{
			sciCore.ContextMenu = new System.Windows.Controls.ContextMenu();

			MenuItem tmpItem = new MenuItem();
			// Names the item by its position, giving mID_MIItem0 for the first one.
			tmpItem.Name = string.Format("mID_MIItem{0}", sciCore.ContextMenu.Items.Count);
			string tmpCaption;
			if (FLangID == 0)
			{ tmpCaption = "游标值"; }
			else
				tmpCaption = "Cursor Value";
			tmpItem.Header = tmpCaption;
			tmpItem.Click += menuItemCursor_Click;
			sciCore.ContextMenu.Items.Add(tmpItem);
		}

		private void CreateContextMenu()
		{

		}

		#endregion Init

		#region ContextMenu

		private void menuItemZoom_Click(Object sender, RoutedEventArgs e)
		{
			var tmpItem = sender as MenuItem;
			tmpItem.IsChecked = !tmpItem.IsChecked;
			EnabledZoom = tmpItem.IsChecked;
		}

		private void menuItemCursor_Click(Object sender, RoutedEventArgs e)
		{
			var tmpItem = sender as MenuItem;
			// The checked state flips on each click and decides whether the modifier is added or
			// removed.
			tmpItem.IsChecked = !tmpItem.IsChecked;
			EnabledCursor = tmpItem.IsChecked;
		}

		#endregion ContextMenu

		#region UpdTitle

		public void PutYStyle(int AYID, string ATitle, string AChlText)
		{
			FYAxisList[AYID].AxisTitle = ATitle;
			FDataSeries[AYID].SeriesName = AChlText;
		}

		public void UpdateYRange(int AYID, double AMin, double AMax)
		{
			var tmpVisible = FYAxisList[AYID];

			if (tmpVisible.VisibleRange != null)
			{
				// The top gets 10% headroom: AMin 0 and AMax 12 give a range of 0 to 13.2.
				tmpVisible.VisibleRange.SetMinMax(AMin, AMax * 1.10);
			}
			else
			{
				tmpVisible.VisibleRange = new DoubleRange(AMin, AMax * 1.10);
			}
		}

		public void UpdateYRange(int AYID)
		{
			var tmpMax = FDataYMax[AYID];
			// The recorded max is raised to at least 10, so a min of 1 and a max of 4 give a range
			// of 1 to 11.
			if (tmpMax < 10.0)
			{ tmpMax = 10.0; }
			UpdateYRange(AYID, FDataYMin[AYID], tmpMax);
		}
		#endregion

		#region PutY

		/// <summary>
		/// Every axis except FLY is first collapsed and detached, so at most FLY and AYID stay
		/// drawn. With FLY 0, PutYVisible(2, 1) leaves axes 0 and 2 shown. Any AValue other than 1
		/// hides and detaches AYID.
		/// </summary>
		public void PutYVisible(int AYID, int AValue)
		{
			for (int i = 0;i < FYAxisList.Count;i++)
			{
				if (FLY != i)
				{
					FYAxisList[i].Visibility = Visibility.Collapsed;
				}
			}
			if (AValue == 1)
			{
				FYAxisList[AYID].Visibility = Visibility.Visible;
			}
			else
				FYAxisList[AYID].Visibility = Visibility.Collapsed;

			for (int i = 0;i < FRenderableSeries.Count;i++)
			{
				if (FLY != i)
				{
					FRenderableSeries[i].DataSeries = null;
				}
			}

			if (AValue == 1)
			{
				FRenderableSeries[AYID].DataSeries = FDataSeries[AYID];
			}
			else
				FRenderableSeries[AYID].DataSeries = null;
		}

		#endregion PutY

		#region PutX

		bool ScrollMode
		{
			get
			{
				return FScrollMode;
			}
			set
			{
				FScrollMode = value;
				// When on, the axis follows the data on every redraw with 5% space after the
				// latest point. When off, it ranges once with no padding, which leaves the window
				// to UpdateXRange.
				if (FScrollMode)
				{
					FTimeAxis.GrowBy = new DoubleRange(0.0, 0.05);
					FTimeAxis.AutoRange = SciChart.Charting.Visuals.Axes.AutoRange.Always;
				}
				else
				{
					FTimeAxis.GrowBy = new DoubleRange(0.0, 0.0);
					FTimeAxis.AutoRange = SciChart.Charting.Visuals.Axes.AutoRange.Once;
				}
			}
		}

		public void UpdateXRange(DateTime AMin, DateTime AMax)
		{
			FMinData = AMin;
			FMaxData = AMax;

			UpdateTimeVisibleRange();
		}

		/// <summary>
		/// Shifts the window forward while keeping its width: ending 5 s past the old end moves
		/// both ends forward by 5 s. Earlier end times are ignored.
		/// </summary>
		public void ScrollTime(DateTime AEndTime)
		{
			if (AEndTime > FMaxData)
			{
				TimeSpan tmpSpan = FMaxData - FMinData;
				FMaxData = AEndTime;
				FMinData = AEndTime.AddSeconds(-1 * tmpSpan.TotalSeconds);

				UpdateTimeVisibleRange();
			}
		}

		private void UpdateTimeVisibleRange()
		{
			FTimeAxis.VisibleRange = new DateRange(FMinData, FMaxData);
		}

		public void PutXTitle(string AValue)
		{
			FTimeAxis.AxisTitle = AValue;
		}

		#endregion PutX

		#region Data

		public void ClearData()
		{
			for (int i = 0;i < FDataSeries.Count;i++)
			{
				FDataSeries[i].Clear();
			}
			for (int i = 0;i < FDataYMin.Length;i++)
			{
				// -99 means "no data yet"; AddLine replaces it with the first point.
				FDataYMin[i] = -99;
			}
			for (int i = 0;i < FDataYMax.Length;i++)
			{
				FDataYMax[i] = -99;
			}
		}

		public void AddLine(int AYID, DateTime ASysTime, double AY)
		{
			FDataSeries[AYID].Append(ASysTime, AY);

			// The first point after ClearData sets both bounds.
			if (FDataYMax[AYID] == -99)
			{ FDataYMax[AYID] = AY; }
			if (FDataYMin[AYID] == -99)
			{ FDataYMin[AYID] = AY; }

			if (AY > FDataYMax[AYID])
			{
				FDataYMax[AYID] = AY;
			}
			if (AY < FDataYMin[AYID])
			{
				FDataYMin[AYID] = AY;
			}
		}

		#endregion Data

		public void PutRefresh()
		{
			// Fits all axes to the current data, which replaces any ranges set by UpdateXRange or
			// UpdateYRange.
			sciCore.ZoomExtents();
		}

		public void BeginMyUpdate()
		{

		}

		public void EndMyUpdate()
		{

		}

		#region ContextMenu

		bool EnabledZoom
		{
			get
			{
				return FEnabledZoom;
			}
			set
			{
				// The flag changes only when UpdateChartModify reports that it rebuilt the group.
				if (UpdateChartModify(value, FZoomChartModifier))
				{
					FEnabledZoom = value;
				}
			}
		}

		bool EnabledCursor
		{
			get
			{
				return FEnabledCursor;
			}
			set
			{
				if (UpdateChartModify(value, FTooltipChartModifier))
				{
					FEnabledCursor = value;
				}
			}
		}

		/// <summary>
		/// Copies the group's children, adds AObj only if it is absent so repeated enabling never
		/// duplicates it, removes it on disable, and installs a new group. When the chart has no
		/// modifier it returns false and changes nothing, so the Enabled flags keep their old
		/// values.
		/// </summary>
		bool UpdateChartModify(bool AEnabled, IChartModifier AObj)
		{
			bool Result = false;
			if (sciCore.ChartModifier == null)
			{ return Result; }
			var tmpModifiers = (sciCore.ChartModifier as ModifierGroup).ChildModifiers.ToList();

			if (AEnabled)
			{
				if (tmpModifiers.IndexOf(AObj) < 0)
				{
					tmpModifiers.Add(AObj);
				}
			}
			else
			{
				tmpModifiers.Remove(AObj);
			}

			sciCore.ChartModifier = new ModifierGroup(tmpModifiers.ToArray());
			return true;
		}

		#endregion ContextMenu


		public void DoLayoutXY()
		{
		}
	}
}
