using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using LANNOLOR.Chart.PropertyControls;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Export;
using Steema.TeeChart.Styles;

namespace LANNOLOR.Chart
{
	/// <summary>
	/// Wrapper control for TChart which implements ContextMenuS
	/// , X-axis synchronization
	/// and PropertyForm function.
	/// </summary>
	[Serializable]
	public class ChartControl : UserControl
	{
		/// <summary>
		/// Occurs when panning or zooming has performed.
		/// </summary>
		public event EventHandler PanOrZoomed;

		/// <summary>
		/// Occurs when ChartPanel size has changed.
		/// </summary>
		public event EventHandler ChartPanelSizeChanged;

		private IContainer components;
		private TChart chart1;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem miZoomIn;
		private ToolStripMenuItem miFullExtent;
		private ToolStripMenuItem miZoomPrev;
		private ToolStripMenuItem miZoomNext;
		private ToolStripSeparator miSeparator1;
		private ToolStripMenuItem miCopy;
		private ToolStripMenuItem miSave;
		private ToolStripMenuItem miPrint;
		private ToolStripMenuItem miProperties;

		private readonly Stopwatch _stopwatch = new Stopwatch();

		/// <summary>
		/// The minor tick count an axis draws when its tickmarks are not user-defined.
		/// </summary>
		private const int AutomaticMinorTickCount = 3;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChartControl"/> class.
		/// </summary>
		public ChartControl()
		{
			InitializeComponent();
			// TChart's own history is off; HistorySteps is still used as the backing list and
			// filled by SaveShot2History, which keeps undo in this control's control.
			this.chart1.Zoom.History = false;
			this.RedoList = new Stack<ZoomSnapshot>();
			this.ChangeMouseButtons();
			this.Chart.Zoom.Animated = false;

			this.Chart.Aspect.View3D = false;
			this.Chart.Aspect.Width3D = 0;
			this.Chart.Aspect.Height3D = 0;

			this.Chart.Legend.LegendStyle = LegendStyles.Series;
			this.Chart.Legend.Shadow.Visible = false;
			this.Chart.Legend.Inverted = true;
			this.Chart.Legend.ClipText = false;
			this.Chart.Legend.Pen.Color = Color.Transparent;

			this.Chart.Axes.Bottom.FixedLabelSize = false;
			this.Chart.Axes.Left.FixedLabelSize = false;
			this.Chart.Axes.Right.FixedLabelSize = false;

			this.Chart.Axes.Bottom.Title.Visible = false;
			this.Chart.Axes.Left.Title.Visible = false;
			this.Chart.Axes.Right.Title.Visible = false;
			this.ChartStyle = new ChartStyle();

			this.Chart.Panel.Bevel.Width = 0;
			this.Chart.Panel.MarginUnits = PanelMarginUnits.Percent;
			this.Chart.Panel.MarginBottom = ChartStyle.Panel.MarginBottom;
			this.Chart.Panel.MarginTop = ChartStyle.Panel.MarginTop;
			this.Chart.Panel.MarginLeft = ChartStyle.Panel.MarginLeft;
			this.Chart.Panel.MarginRight = ChartStyle.Panel.MarginRight;
			this.Chart.Panel.Bevel.Inner = BevelStyles.None;
			this.Chart.Panel.Bevel.Outer = BevelStyles.None;
			this.FormerWheelZoom = DateTime.MinValue;
			this.WheelZoomHistoryShotReducer = 0.5;

			this.BindContextMenu();
			this.Chart.BeforeDraw += Chart_BeforeDraw;
			this.Chart.AfterDraw += Chart_AfterDraw;
			this.Chart.BeforeDrawSeries += Chart_BeforeDrawSeries;
			this.Chart.Axes.Left.GetAxisDrawLabel += (sender, e) => this.GetAxisDrawLabel(VerticalAxis.Left, e);
			this.Chart.Axes.Right.GetAxisDrawLabel += (sender, e) => this.GetAxisDrawLabel(VerticalAxis.Right, e);
		}

		/// <summary>
		/// Formats a vertical axis' label by the Y-axis style of that axis, if there is one.
		/// </summary>
		private void GetAxisDrawLabel(VerticalAxis verticalAxis, GetAxisDrawLabelEventArgs e)
		{
			var yaxis = this.ChartStyle.YAxisList.FirstOrDefault(y => y.VerticalAxis == verticalAxis);
			if (yaxis != null)
				this.GetAxisDrawLabel(yaxis, e);
		}

		private void Chart_BeforeDrawSeries(object sender, Graphics3D g)
		{
			// Timing restarts at both BeforeDraw and BeforeDrawSeries, so the measured span runs
			// from series drawing to AfterDraw.
			this._stopwatch.Restart();
		}

		private void Chart_BeforeDraw(object sender, Graphics3D g)
		{
			this._stopwatch.Restart();
		}

		private void Chart_AfterDraw(object sender, Graphics3D g)
		{
			this._stopwatch.Stop();
		}

		/// <summary>
		/// Gets or sets a value indicating whether chart synchronizes its axis with siblings on the parent controls.
		/// </summary>
		/// <value>True if this chart synchronizes its axis with siblings.</value>
		public bool DoesSynchronizeNeighbor { get; set; }

		/// <summary>
		/// Gets property menu item.
		/// </summary>
		/// <value>Property menu item.</value>
		public ToolStripMenuItem PropertiesMenu
		{
			get { return this.miProperties; }
		}

		/// <summary>
		/// Gets a TChart object (wrapped by this ChartControl).
		/// </summary>
		[XmlIgnore]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public TChart Chart
		{
			get { return this.chart1; }
		}

		/// <summary>
		/// Gets chart style such as which columns to apply gradient, title, gridstyle, panel and legend style etc.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ChartStyle ChartStyle { get; private set; }

		/// <summary>
		/// Gets the IContainer associated with this chart control.
		/// </summary>
		protected IContainer Components
		{
			get { return this.components; }
		}

		/// <summary>
		/// Access to HistorySteps of TChart's Zoom.
		/// </summary>
		protected List<ZoomSnapshot> HistorySteps
		{
			get
			{
				return this.Chart.Zoom.HistorySteps;
			}
		}

		/// <summary>
		/// Gets BottomAxisMin as pixel position.
		/// </summary>
		/// <value>The bottom axis min pix.</value>
		protected int BottomAxisMinPixel
		{
			get
			{
				return this.Chart.Axes.Bottom.CalcPosValue(this.BottomAxisMin);
			}
		}

		/// <summary>
		/// Gets BottomAxisMax as pixel position.
		/// </summary>
		/// <value>The bottom axis max pix.</value>
		protected int BottomAxisMaxPixel
		{
			get
			{
				return this.Chart.Axes.Bottom.CalcPosValue(this.BottomAxisMax);
			}
		}

		/// <summary>
		/// Gets BottomAxisMin as time (DateTime.ToOADate()) the same as X values set with <see cref="DataLine.Add(double[],double[],bool, double?)"/>.
		/// </summary>
		/// <value>The bottom axis min.</value>
		protected double BottomAxisMin
		{
			get
			{
				// AdjustMaxMin makes Minimum and Maximum reflect the automatic range before they
				// are read.
				this.Chart.Axes.Bottom.AdjustMaxMin();
				return this.Chart.Axes.Bottom.Minimum;
			}
		}

		/// <summary>
		/// Gets BottomAxisMax as time (DateTime.ToOADate()) the same as X values set with <see cref="DataLine.Add(double[],double[],bool, double?)"/>.
		/// </summary>
		/// <value>The bottom axis max.</value>
		protected double BottomAxisMax
		{
			get
			{
				this.Chart.Axes.Bottom.AdjustMaxMin();
				return this.Chart.Axes.Bottom.Maximum;
			}
		}

		/// <summary>
		/// </summary>
		/// <value>Zoomed level list to record and revert zoom from.</value>
		protected Stack<ZoomSnapshot> RedoList { get; set; }

		/// <summary>
		/// </summary>
		/// <value>Latter wheel zoom.</value>
		protected DateTime FormerWheelZoom { get; set; }

		/// <summary>
		/// </summary>
		/// <value>A reducer to reduce the number of shot until the latter wheel zoom. It shouldn't concern histories of the other type of zoom.</value>
		protected double WheelZoomHistoryShotReducer { get; set; }

		/// <summary>
		/// Invokes OnPanOrZoomed event forcibly to synchronize neighbors to the current extent.
		/// Further, you can call FullExtent method instead to do it.
		/// </summary>
		public void UpdateChartExtent()
		{ this.OnPanOrZoomed(this, new EventArgs()); }

		/// <summary>
		/// Invokes ChartPanelSizeChanged event forcibly to synchronize neighbors to the current extent.
		/// </summary>
		public void UpdateChartPanelExtent()
		{ this.OnChartPanelSizeChanged(this, new EventArgs()); }

		/// <summary>
		/// It shows a form for editing chart style, axis size etc.
		/// But if the form has already existed, it activates the form instead.
		/// </summary>
		public void ShowPropertyForm()
		{
			this.TsmiProperties_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Occurs when properties menu has clicked.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event data.</param>
		public virtual void TsmiProperties_Click(object sender, EventArgs e)
		{
			var stylePresenter = new StylePresenter
			{
				ParentChart = this,
				ChartStyle = this.ChartStyle
			};
			this.AssignPropertyChangedEvents(stylePresenter);
			var timeLowerLimit = this.Chart.Axes.Bottom.MinXValue;
			// MinXValue and MaxXValue stay at the double extremes when no series sets them, so 0
			// and 1 are used as the interval ends instead.
			stylePresenter.ChartStyle.XAxis.SetIntervalFrom(timeLowerLimit > double.MinValue ? timeLowerLimit : 0);
			var timeUpperLimit = this.Chart.Axes.Bottom.MaxXValue;
			stylePresenter.ChartStyle.XAxis.SetIntervalTo(timeUpperLimit < double.MaxValue ? timeUpperLimit : 1);
			stylePresenter.ChartStyle.YAxisList[0].SetIntervalFrom(this.Chart.Axes.Left.MinYValue);
			stylePresenter.ChartStyle.YAxisList[0].SetIntervalTo(this.Chart.Axes.Left.MaxYValue);
			// A second Y-axis style, if present, maps to the right axis.
			if (stylePresenter.ChartStyle.YAxisList.Count > 1)
			{
				stylePresenter.ChartStyle.YAxisList[1].SetIntervalFrom(this.Chart.Axes.Right.MinYValue);
				stylePresenter.ChartStyle.YAxisList[1].SetIntervalTo(this.Chart.Axes.Right.MaxYValue);
			}

			var propertyForm = new PropertyForm
			{
				StylePresenter =
					stylePresenter
			};
			var isFormFound = false;
			// Only one PropertyForm is shown at a time; an existing one is restored and activated,
			// and the newly built form is left unshown.
			foreach (var form in Application.OpenForms)
			{
				var openPropertyForm = form as PropertyForm;
				if (openPropertyForm == null) continue;
				if (openPropertyForm.WindowState == FormWindowState.Minimized)
				{
					openPropertyForm.WindowState = FormWindowState.Normal;
				}
				openPropertyForm.Activate();
				isFormFound = true;
				break;
			}
			if (isFormFound)
			{ return; }

			propertyForm.Show();
		}

		/// <summary>
		/// <paramref>Plots TimeSeries</paramref>
		/// </summary>
		/// <param name="data"><see cref="SeriesData"/></param>
		/// <param name="style"><see cref="SeriesStyle"/></param>
		public void PlotSeries(SeriesData data, SeriesStyle style)
		{
			// A series whose SeriesData equals an existing line's Tag is replotted in place
			// instead of added again.
			var line = this.FindLine(data);
			if (line == null)
			{
				line = new DataLine(this.Chart.Chart);
				this.Chart.Series.Add(line);
			}
			else
			{
				line.Clear();
			}
			if (style == null)
				style = new SeriesStyle();

			line.Add(data.XValues, data.YValues, data.XisTime, data.NullValue);
			line.Tag = data;
			line.Name = data.Title;
			line.YAxisMargin = data.YAxisMargin;
			line.Style.Assign(style);
			line.RefreshStyle();
			// A replotted line keeps its position, and its style replaces the one held there.
			style.DrawingIndex = this.Chart.Series.IndexOf(line);
			if (style.DrawingIndex < this.ChartStyle.SeriesStyleCollection.Count)
				this.ChartStyle.SeriesStyleCollection[style.DrawingIndex] = style;
			else
				this.ChartStyle.SeriesStyleCollection.Add(style);
		}

		/// <summary>
		/// </summary>
		/// <returns>A ZoomSnapshot with the min and max of all the x and y values in all the series.</returns>
		public ZoomSnapshot GetDataMinMaxSnapshot()
		{
			int numberOfSeriesNotVisible = 0;
			double xMin = double.MaxValue;
			double xMax = double.MinValue;
			double leftYMin = double.MaxValue;
			double leftYMax = double.MinValue;
			double rightYMin = double.MaxValue;
			double rightYMax = double.MinValue;

			foreach (var lineSeries in this.Chart.Series)
			{
				var dataLine = lineSeries as DataLine;
				if (dataLine == null || !dataLine.Visible)
				{
					numberOfSeriesNotVisible++;
					continue;
				}

				var seriesData = dataLine.Tag as SeriesData;
				// Y values equal to NullValue are gaps, not data; a series with no points has no extent.
				var yValues = seriesData == null ? new double[0] : seriesData.YValues.Where(y => !y.Equals(seriesData.NullValue)).ToArray();
				if (seriesData == null || seriesData.XValues.Length == 0 || yValues.Length == 0)
				{
					numberOfSeriesNotVisible++;
					continue;
				}

				xMin = Math.Min(xMin, seriesData.XValues.Min());
				xMax = Math.Max(xMax, seriesData.XValues.Max());

				// Series on any other vertical axis only widen the X range.
				switch (dataLine.VertAxis)
				{
					case VerticalAxis.Left:
						leftYMin = Math.Min(leftYMin, yValues.Min());
						leftYMax = Math.Max(leftYMax, yValues.Max());
						break;
					case VerticalAxis.Right:
						rightYMin = Math.Min(rightYMin, yValues.Min());
						rightYMax = Math.Max(rightYMax, yValues.Max());
						break;
				}
			}

			// With no visible DataLine carrying SeriesData, the min/max locals are still at their
			// sentinels, so the current axis limits are used instead.
			if (numberOfSeriesNotVisible == this.Chart.Series.Count)
			{
				//Only for not series that axes have their MinXValye and MaxXValue set to Number.MaxValue and MinValue(the values are currently always equal to DataTime.MaxValue and MinValue).
				//Zoom.HistorySteps.Add only if Series.Count > 0. But the axes of Chart start from 0 and ends at 1.
				leftYMin = chart1.Axes.Left.MinYValue;
				leftYMax = chart1.Axes.Left.MaxYValue;
				xMin = chart1.Axes.Bottom.MinXValue;
				xMax = chart1.Axes.Bottom.MaxXValue;
				rightYMin = chart1.Axes.Right.MinYValue;
				rightYMax = chart1.Axes.Right.MaxYValue;
				return new ZoomSnapshot
				{
					AxesMinMax =
						new[]
						{
							leftYMin, leftYMax, xMin, xMax,
							rightYMin, rightYMax, xMin, xMax
						}
				};
			}

			// Layout matches CreateSnapShot: left min/max, top min/max, right min/max, bottom
			// min/max; the top and bottom pairs both get the X range.
			return new ZoomSnapshot
			{
				AxesMinMax = new[]
				{
					leftYMin, leftYMax, xMin, xMax, rightYMin,
					rightYMax, xMin, xMax
				}
			};
		}

		/// <summary>
		/// </summary>
		/// <returns>A ZoomSnapshot with the min and max values of the chart's top, bottom, left and right axes.</returns>
		public ZoomSnapshot CreateSnapShot()
		{
			// Index order is relied on by ResumeSnapShot: 0-1 left, 2-3 top, 4-5 right, 6-7
			// bottom.
			return new ZoomSnapshot
			{
				AxesMinMax =
					new[]
					{
						this.Chart.Axes.Left.Minimum, this.Chart.Axes.Left.Maximum, this.Chart.Axes.Top.Minimum,
						this.Chart.Axes.Top.Maximum, this.Chart.Axes.Right.Minimum,
						this.Chart.Axes.Right.Maximum, this.Chart.Axes.Bottom.Minimum, this.Chart.Axes.Bottom.Maximum
					}
			};
		}

		/// <summary>
		/// Updates min and max of the axes and and redraw the chart
		/// </summary>
		/// <param name="snapshot">A ZoomSnapshot()</param>
		/// <param name="bottomOnly">Update only the bottom axis.</param>
		public void ResumeSnapShot(ZoomSnapshot snapshot, bool bottomOnly = false)
		{
			if (!bottomOnly)
			{
				this.Chart.Axes.Left.SetMinMax(snapshot.AxesMinMax[0], snapshot.AxesMinMax[1]);
				this.Chart.Axes.Top.SetMinMax(snapshot.AxesMinMax[2], snapshot.AxesMinMax[3]);
				this.Chart.Axes.Right.SetMinMax(snapshot.AxesMinMax[4], snapshot.AxesMinMax[5]);
			}
			
			// The bottom axis is always restored; bottomOnly leaves the other three untouched.
			this.Chart.Axes.Bottom.SetMinMax(snapshot.AxesMinMax[6], snapshot.AxesMinMax[7]);
			this.Chart.Refresh();
		}

		/// <summary>
		/// Refreshes the chart and synchronizes the bottom axis of the neighbor charts with this chart.
		/// </summary>
		public void SynchronizeOtherChartBottomAxis()
		{
			this.Chart.Refresh();
			foreach (var tsChart in this.GetNeighborCharts())
			{
				tsChart.SynchronizeBottomAxis(this);
			}
		}

		/// <summary>
		/// Gets neighbor charts.
		/// It doesn't need to be run manually.
		/// This method unites two code segments and it helps Zoomed eventhandler and custom menu to synchronize its x-axes with the sibling charts by itself.
		/// </summary>
		/// <returns>Its own neighbor charts.</returns>
		protected virtual IEnumerable<ChartControl> GetNeighborCharts()
		{
			var parent = this.Parent;
			// Synchronization needs both this chart and each sibling to opt in; only direct
			// children of the same parent are considered.
			if (!this.DoesSynchronizeNeighbor || parent == null)
				return new List<ChartControl>();

			return parent.Controls.OfType<ChartControl>()
				.Where(tsChart => tsChart != this && tsChart.DoesSynchronizeNeighbor).ToList();
		}

		/// <summary>
		/// Pops the history stack.
		/// Every time this is called, the history stack of TChart of ZoomHistory becomes one less steps and
		/// returns that item.
		/// </summary>
		/// <returns>The last item in the history stack or null if it contains nothing.</returns>
		protected ZoomSnapshot? PopHistory()
		{
			var index = this.HistorySteps.Count;
			if (index == 0) return null;
			// The entry being popped is the current view, so the view to return to is the one
			// below it; with a single entry the earlier view is the full data extent.
			var lastShot = (index == 1) ? this.GetDataMinMaxSnapshot() : this.HistorySteps[index - 2];
			this.HistorySteps.RemoveAt(index - 1);
			return lastShot;
		}

		/// <summary>
		/// Occurs when full extent menu has clicked.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event data.</param>
		protected void miFullExtent_Click(object sender, EventArgs e)
		{
			this.FullExtent();
			foreach (var tsChart in this.GetNeighborCharts())
			{
				tsChart.FullExtent(this);
			}
		}

		/// <summary>
		/// Occurs when prev zoom menu has clicked.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event data.</param>
		protected void miZoomPrev_Click(object sender, EventArgs e)
		{
			this.ZoomPrev();
			foreach (var tsChart in this.GetNeighborCharts())
			{
				tsChart.ZoomPrev(this);
			}
		}

		/// <summary>
		/// Occurs when next zoom menu has clicked.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event data.</param>
		protected void miZoomNext_Click(object sender, EventArgs e)
		{
			this.ZoomNext();
			foreach (var tsChart in this.GetNeighborCharts())
			{
				tsChart.ZoomNext(this);
			}
		}

		/// <summary>
		/// Synchronizes time axe of another chart.
		/// </summary>
		/// <param name="standardChart">The chart which is supposed to be followed.</param>
		protected void SynchronizeBottomAxis(ChartControl standardChart)
		{
			// A zero pixel span would make the ratio in the overload divide by zero, so nothing is
			// synchronized while the source axis has no width.
			if (standardChart.BottomAxisMinPixel == standardChart.BottomAxisMaxPixel)
			{ return; }
			this.SynchronizeBottomAxis(standardChart.BottomAxisMinPixel, standardChart.BottomAxisMin, standardChart.BottomAxisMaxPixel, standardChart.BottomAxisMax);
		}

		/// <param name="standardMinPix"></param>
		/// <param name="standardMinTime">=standardMin</param>
		/// <param name="standardMaxPix"></param>
		/// <param name="standardMaxTime">=standardMax</param>
		protected void SynchronizeBottomAxis(double standardMinPix, double standardMinTime, double standardMaxPix, double standardMaxTime)
		{
			var minPix = this.BottomAxisMinPixel;
			var maxPix = this.BottomAxisMaxPixel;
			// Linear pixel-to-time mapping taken from the source chart, so this chart's axis ends
			// land on the same times as the source at the same screen columns. Example: source
			// spans 100..500 px for 0..40 time units, ratio 0.1 per pixel; if this chart's axis
			// runs 120..500 px, its new minimum is 0 + 20*0.1 = 2 and its maximum stays 40.
			var pixel2TimeRatio = (standardMaxTime - standardMinTime) / (standardMaxPix - standardMinPix);
			var deltaPixOfMin = minPix - standardMinPix;
			var deltaPixOfMax = maxPix - standardMaxPix;
			var newMinTime = standardMinTime + deltaPixOfMin * pixel2TimeRatio;
			var newMaxTime = standardMaxTime + deltaPixOfMax * pixel2TimeRatio;

			this.Chart.Axes.Bottom.SetMinMax(newMinTime, newMaxTime);
		}

		/// <summary>
		/// Zooms next (specifically restore what was zoomed prev).
		/// </summary>
		/// <param name="synSourceChart">Synchronization source chart.</param>
		protected void ZoomNext(ChartControl synSourceChart = null)
		{
			if (this.RedoList.Count <= 0)
				return;
			// The popped snapshot is only applied when this chart is the initiator; a follower
			// realigns to the source instead.
			var snapshot = this.RedoList.Pop();
			if (synSourceChart != null)
			{
				SynchronizeBottomAxis(synSourceChart);
			} else {
				this.ResumeSnapShot(snapshot);
			}
			
			this.OnPanOrZoomed(this.contextMenu, new EventArgs());
		}

		/// <summary>
		/// Zooms full extent.
		/// </summary>
		/// <param name="synSourceChart">Synchronization source chart.</param>
		public void FullExtent(ChartControl synSourceChart = null)
		{
			if (synSourceChart != null)
			{
				this.SynchronizeBottomAxis(synSourceChart);
			} else {
				this.ResumeSnapShot(GetDataMinMaxSnapshot());	
			}
			// Full extent is a new baseline: undo and redo both start empty.
			this.HistorySteps.Clear();
			this.RedoList.Clear();
			// Null args keep OnPanOrZoomed from recording the full extent as a history step.
			this.OnPanOrZoomed(this.contextMenu, null);
		}

		/// <summary>
		/// Zooms prev.
		/// </summary>
		/// <param name="synSourceChart">Synchronization source chart.</param>
		protected void ZoomPrev(ChartControl synSourceChart = null)
		{
			var lastShot = PopHistory();
			if (lastShot == null)
				return;
			// The current view is pushed before it changes, so ZoomNext can return to it.
			this.RedoList.Push(this.CreateSnapShot());
			if (synSourceChart != null)
			{
				SynchronizeBottomAxis(synSourceChart);
			} else {
				this.ResumeSnapShot(lastShot.Value);	
			}
			this.OnPanOrZoomed(this.contextMenu, null);
		}

		/// <summary>
		/// It assigns PropertyChanged events.
		/// </summary>
		/// <param name="stylePresenter"></param>
		public void AssignPropertyChangedEvents(StylePresenter stylePresenter)
		{
			this._stylePresenter = stylePresenter;
			// Each dialog hands the same ChartStyle again, so its handlers are attached only once.
			stylePresenter.ChartStyle.PropertyChanged -= this.ChartStyle_PropertyChanged;
			stylePresenter.ChartStyle.PropertyChanged += this.ChartStyle_PropertyChanged;
			stylePresenter.GridStyleChanged += this.GridStyle_PropertyChanged;
			stylePresenter.LegendChanged += this.Legend_PropertyChanged;
			stylePresenter.PanelStyleChanged += this.Panel_PropertyChanged;
			foreach (var yaxis in stylePresenter.ChartStyle.YAxisList)
			{
				yaxis.PropertyChanged -= this.YAxis_PropertyChanged;
				yaxis.PropertyChanged += this.YAxis_PropertyChanged;
			}
			stylePresenter.ChartStyle.XAxis.PropertyChanged -= this.XAxis_PropertyChanged;
			stylePresenter.ChartStyle.XAxis.PropertyChanged += this.XAxis_PropertyChanged;
			stylePresenter.SeriesStyleCurrentChanged += this.StylePresenter_SeriesStyleCurrentChanged;
		}

		/// <summary>
		/// Exports to image
		/// </summary>
		/// <param name="imageFormat">Image format</param>
		/// <returns>The temporary file path of the image</returns>
		public string WriteToTempFile(System.Drawing.Imaging.ImageFormat imageFormat)
		{
			this.chart1.Refresh();
			var tmpdir = Path.GetTempPath();
			// A GUID name keeps concurrent exports from overwriting each other in the temp folder.
			var outFile = tmpdir + Guid.NewGuid().ToString("N");
			if (imageFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
			{
				outFile = outFile + ".png";
				chart1.Export.Image.PNG.Save(outFile);
				return outFile;
			}

			if (imageFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
			{
				outFile = outFile + ".jpg";
				chart1.Export.Image.JPEG.Save(outFile);
				return outFile;
			}

			if (imageFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
			{
				outFile = outFile + ".tif";
				chart1.Export.Image.TIFF.Save(outFile);
				return outFile;
			}

			if (imageFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif))
			{
				outFile = outFile + ".gif";
				chart1.Export.Image.GIF.Save(outFile);
				return outFile;
			}

			if (imageFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
			{
				outFile = outFile + ".bmp";
				chart1.Export.Image.Bitmap.Save(outFile);
				return outFile;
			}

			if (imageFormat.Equals(System.Drawing.Imaging.ImageFormat.Emf))
			{
				outFile = outFile + ".emf";
				chart1.Export.Image.Metafile.Save(outFile);
				return outFile;
			}
			// Only PNG, JPEG, TIFF, GIF, BMP and EMF are written; any other format throws.
			throw new ArgumentException(string.Format("format not supported: {0}", imageFormat));
		}

		/// <summary>
		/// Occurs when chart's MouseUp event fires.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">Event data.</param>
		protected virtual void Chart_MouseUp(object sender, MouseEventArgs e)
		{
			// Left-button release ends a pan, which TChart does not report through Zoomed, so the
			// extent is recorded and pushed to neighbors here.
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			this.UpdateChartExtent();
		}

		/// <summary>
		/// Saves current snapshot to the history.
		/// </summary>
		protected void SaveShot2History()
		{
			this.HistorySteps.Add(this.CreateSnapShot());
		}

		/* Events and EventHandlers */
		private void Chart_MouseWheel(object sender, MouseEventArgs e)
		{
			var now = DateTime.Now;
			// Wheel notches closer together than WheelZoomHistoryShotReducer seconds (0.5 by
			// default) replace the last history entry instead of adding one, so a quick wheel
			// burst undoes as one step. The Zoomed event from ZoomPercent then records the new
			// entry.
			if (((now - this.FormerWheelZoom).TotalSeconds < this.WheelZoomHistoryShotReducer)
					&& HistorySteps.Count > 0)
			{
				// Count is checked so a fast first wheel notch on an empty history does not throw.
				this.HistorySteps.RemoveAt(this.HistorySteps.Count - 1);
			}
			this.FormerWheelZoom = now;

			// Each notch scales by 110 or 90 percent regardless of the size of Delta.
			this.Chart.Zoom.ZoomPercent(e.Delta > 0 ? 110 : 90);
		}

		private void ChangeMouseButtons()
		{
			// Left drag pans and middle drag zooms, which leaves the right button free for the
			// context menu.
			this.Chart.Panning.MouseButton = MouseButtons.Left;
			this.Chart.Zoom.MouseButton = MouseButtons.Middle;
			this.Chart.MouseWheel += Chart_MouseWheel;
			this.Chart.MouseUp += Chart_MouseUp;
			this.Chart.Zoomed += this.OnPanOrZoomed;
		}

		private void OnPanOrZoomed(object sender, EventArgs e)
		{
			// A null EventArgs marks a history-navigation call (ZoomPrev, FullExtent) that must
			// not add a new history entry; ZoomNext passes non-null args and so does record its
			// restored view.
			if (e != null)
			{
				this.SaveShot2History();
			}
			// Check if any listeners are connected.
			// If any, pass on this event.
			if (this.PanOrZoomed != null)
			{
				this.PanOrZoomed.Invoke(sender, e);
			}
		}

		private void OnChartPanelSizeChanged(object sender, EventArgs e)
		{
			this.SynchronizeOtherChartBottomAxis();
			// Check if any listeners are connected.
			// If any, pass on this event.
			if (this.ChartPanelSizeChanged != null)
			{
				this.ChartPanelSizeChanged.Invoke(sender, e);
			}
		}

		/// <summary>
		/// </summary>
		/// <value>A <see cref="T:StylePresenter"></see> instance for sending events for setup of chart appearance changes (e.g. title text or font) into a PropertyForm</value>
		private StylePresenter _stylePresenter { get; set; }

		private void ChartStyle_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "TitleVisible":
					this.Chart.Header.Visible = this.ChartStyle.TitleVisible;
					return;

				case "TitleText":
					this.Chart.Header.Text = this.ChartStyle.TitleText;
					return;

				case "TitleFont":
					this.Chart.Header.Font = this.ChartFontOf(this.ChartStyle.TitleFont);
					this.Chart.Header.Invalidate();
					return;

				case "SubTitleVisible":
					this.Chart.SubHeader.Visible = this.ChartStyle.SubTitleVisible;
					return;

				case "SubTitleText":
					this.Chart.SubHeader.Text = this.ChartStyle.SubTitleText;
					return;

				case "SubTitleFont":
					this.Chart.SubHeader.Font = this.ChartFontOf(this.ChartStyle.SubTitleFont);
					this.Chart.SubHeader.Invalidate();
					return;

				case "PropertyCategory":
					return;
			}
			// Unknown property names throw so a new style property is not silently ignored;
			// "PropertyCategory" is the one deliberately skipped.
			throw new ArgumentException(string.Format("Property {0} is not handled", e.PropertyName));
		}

		private void GridStyle_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var style = this.ChartStyle.GridStyle;

			switch (e.PropertyName)
			{
				case "Visible":
					{
						var visible = style.Visible;
						this.Chart.Axes.Bottom.Grid.Visible = visible;
						this.Chart.Axes.Left.Grid.Visible = visible;
						this.Chart.Axes.Right.Grid.Visible = visible;
					}
					return;

				case "VerticalLinesVisible":
					this.Chart.Axes.Bottom.Grid.Visible = style.VerticalLinesVisible;
					return;

				case "LineStyle":
					{
						var dashStyle = style.LineStyle;
						this.Chart.Axes.Bottom.Grid.Style = dashStyle;
						this.Chart.Axes.Left.Grid.Style = dashStyle;
						this.Chart.Axes.Right.Grid.Style = dashStyle;
					}
					return;

				case "LineWidth":
					{
						var lineWidth = style.LineWidth;
						this.Chart.Axes.Bottom.Grid.Width = lineWidth;
						this.Chart.Axes.Left.Grid.Width = lineWidth;
						this.Chart.Axes.Right.Grid.Width = lineWidth;
					}
					return;

				case "LineColor":
					{
						var lineColor = style.LineColor;
						this.Chart.Axes.Bottom.Grid.Color = lineColor;
						this.Chart.Axes.Left.Grid.Color = lineColor;
						this.Chart.Axes.Right.Grid.Color = lineColor;
					}
					return;
			}
			throw new ArgumentException(string.Format("Property {0} is not handled", e.PropertyName));
		}

		private void Legend_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var legend = this.ChartStyle.Legend;

			switch (e.PropertyName)
			{
				case "Visible":
					this.Chart.Legend.Visible = legend.Visible;
					return;
				case "ColorizedText":
					// With series-coloured text off, the font colour is reset to black so the
					// legend does not keep the series colours.
					this.Chart.Legend.FontSeriesColor = legend.ColorizedText;
					if (this.Chart.Legend.FontSeriesColor)
						return;
					this.Chart.Legend.Font.Color = Color.Black;
					return;

				case "Alignment":
					this.Chart.Legend.Alignment = legend.Alignment;
					return;

				case "MarginHorizontal":
					this.Chart.Legend.HorizMargin = legend.MarginHorizontal;
					return;

				case "MarginVertical":
					this.Chart.Legend.VertMargin = legend.MarginVertical;
					return;
			}
			throw new ArgumentException(string.Format("Property {0} is not handled", e.PropertyName));
		}

		private void YAxis_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var yaxis = (YAxis)sender;
			var axis = yaxis.VerticalAxis == VerticalAxis.Right ? this.Chart.Axes.Right : this.Chart.Axes.Left;

			switch (e.PropertyName)
			{
				case "IntervalFrom":
				case "IntervalTo":
					axis.SetMinMax(yaxis.IntervalFrom, yaxis.IntervalTo);
					return;

				case "Inverted":
					axis.Inverted = yaxis.Inverted;
					return;

				case "IntervalMargin":
					axis.MinimumOffset = yaxis.IntervalMargin;
					axis.MaximumOffset = yaxis.IntervalMargin;
					return;

				case "TickmarksUserDefined":
				case "TickmarksMajorSpan":
				case "TickmarksMinorCount":
					SetTickmarks(axis, yaxis.TickmarksUserDefined, yaxis.TickmarksMajorSpan, yaxis.TickmarksMinorCount);
					return;

				case "LabelFont":
					axis.Labels.Font = this.ChartFontOf(yaxis.LabelFont);
					return;

				case "LabelSize":
					axis.Labels.CustomSize = yaxis.LabelSize;
					return;

				case "LabelDecimalCount":
				case "LabelUse1000Separator":
					// The labels are formatted by GetAxisDrawLabel when the chart is drawn.
					this.Chart.Invalidate();
					return;

				case "TitleVisible":
					axis.Title.Visible = yaxis.TitleVisible;
					return;

				case "TitleText":
					axis.Title.Text = yaxis.TitleText;
					return;

				case "TitleFont":
					axis.Title.Font = this.ChartFontOf(yaxis.TitleFont);
					return;

				case "TitleUserDefined":
					// Only unlocks the title text box of the Y-Axis tab.
					return;

				case "GridHorizontalLinesVisible":
					axis.Grid.Visible = yaxis.GridHorizontalLinesVisible;
					return;
			}
			throw new ArgumentException(string.Format("Property {0} is not handled", e.PropertyName));
		}

		private void XAxis_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var xaxis = this.ChartStyle.XAxis;
			var axis = this.Chart.Axes.Bottom;

			switch (e.PropertyName)
			{
				case "IntervalFrom":
				case "IntervalTo":
					axis.SetMinMax(xaxis.IntervalFrom, xaxis.IntervalTo);
					this.UpdateChartExtent();
					return;

				case "TickmarksUserDefined":
				case "TickmarksMajorSpan":
				case "TickmarksMinorCount":
					SetTickmarks(axis, xaxis.TickmarksUserDefined, xaxis.TickmarksMajorSpan, xaxis.TickmarksMinorCount);
					return;

				case "LabelFont":
					axis.Labels.Font = this.ChartFontOf(xaxis.LabelFont);
					return;

				case "LabelOrientation":
					axis.Labels.Angle = xaxis.LabelOrientation == Orientation.Vertical ? 90 : 0;
					return;

				case "LabelSize":
					axis.Labels.CustomSize = xaxis.LabelSize;
					return;

				case "TitleVisible":
					axis.Title.Visible = xaxis.TitleVisible;
					return;

				case "TitleText":
					axis.Title.Text = xaxis.TitleText;
					return;

				case "TitleFont":
					axis.Title.Font = this.ChartFontOf(xaxis.TitleFont);
					return;
			}
			throw new ArgumentException(string.Format("Property {0} is not handled", e.PropertyName));
		}

		/// <summary>
		/// Applies user-defined tickmarks to an axis; without them the axis picks its own.
		/// </summary>
		private static void SetTickmarks(Axis axis, bool userDefined, double majorSpan, int minorCount)
		{
			axis.Increment = userDefined ? majorSpan : 0;
			axis.MinorTickCount = userDefined ? minorCount : AutomaticMinorTickCount;
		}

		private ChartFont ChartFontOf(Font font)
		{
			return new ChartFont(this.Chart.Chart, font) { SizeFloat = font.Size };
		}

		private void StylePresenter_SeriesStyleCurrentChanged(object sender, EventArgs e)
		{
			var seriesStyle = sender as SeriesStyle;
			if (seriesStyle == null)
				return;
			// Later edits of the current style reach its line as well.
			seriesStyle.PropertyChanged -= this.SeriesStyle_PropertyChanged;
			seriesStyle.PropertyChanged += this.SeriesStyle_PropertyChanged;
			this.SeriesStyle_PropertyChanged(seriesStyle, null);
		}

		private void SeriesStyle_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// PlotSeries adds series styles and lines in step, so position i of the collection
			// belongs to Chart.Series[i].
			var seriesStyle = (SeriesStyle)sender;
			var index = this.ChartStyle.SeriesStyleCollection.IndexOf(seriesStyle);
			var line = index >= 0 && index < this.Chart.Series.Count ? this.Chart.Series[index] as DataLine : null;
			if (line == null)
				return;
			line.Style.Assign(seriesStyle);
			line.RefreshStyle();
		}

		private void Panel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "MarginTop":
					this.Chart.Panel.MarginTop = ChartStyle.Panel.MarginTop;
					break;

				case "MarginBottom":
					this.Chart.Panel.MarginBottom = ChartStyle.Panel.MarginBottom;
					break;

				case "MarginLeft":
					this.Chart.Panel.MarginLeft = ChartStyle.Panel.MarginLeft;
					break;

				case "MarginRight":
					this.Chart.Panel.MarginRight = ChartStyle.Panel.MarginRight;
					break;
			}
		}

		/// <summary>
		/// Gets a DataLine if there is already a line with the given data otherwise,
		/// adds a new DataLine to the Chart
		/// </summary>
		/// <param name="data">The <see cref="SeriesData"/> opject containing the data to be stored in DataLine.Points object should hold plot data </param>
		/// <returns>A DataLine object.</returns>
		private DataLine FindLine(SeriesData data)
		{
			for (var i = 0; i < this.Chart.Series.Count; i++)
			{
				var line = this.Chart.Series[i] as DataLine;
				if (line != null)
				{
					if (data.Equals(line.Tag))
						return line;
				}
			}
			return null;
		}

		private void BindContextMenu()
		{
			this.miCopy.Click += this.miCopy_Click;
			this.miSave.Click += this.miSave_Click;
			this.miPrint.Click += this.miPrint_Click;
			this.miFullExtent.Click += this.miFullExtent_Click;
			this.miZoomNext.Click += this.miZoomNext_Click;
			this.miZoomPrev.Click += this.miZoomPrev_Click;
			this.miProperties.Click += this.TsmiProperties_Click;
			this.ContextMenuStrip = this.contextMenu;
			this.contextMenu.Opening += this.ContextMenu_Opening;
			this.PanOrZoomed += this.Chart_PanOrZoomed;
			this.ChartPanelSizeChanged += this.Chart_ChartPanelSizeChanged;
		}

		private void Chart_ChartPanelSizeChanged(object sender, EventArgs e)
		{
			foreach (var neighbor in this.GetNeighborCharts()) {
						neighbor.SynchronizeBottomAxis(this);
					}
		}

		private void Chart_PanOrZoomed(object sender, EventArgs e)
		{
			// Context menu actions pass the menu as sender; they drive neighbors themselves and
			// must keep the redo stack, so they are ignored here.
			if (sender is ContextMenuStrip)
				return;

			this.RedoList.Clear();
			foreach (var neighbor in this.GetNeighborCharts())
			{
				// When the neighbor already has as many entries as this chart, it recorded a shot
				// for this same change (for example through its own Zoomed event), so that shot is
				// dropped before the synchronized one is added and both histories keep one step
				// per change.
				if (neighbor.HistorySteps.Count == this.HistorySteps.Count)
				{
					neighbor.PopHistory();
				}
				neighbor.SynchronizeBottomAxis(this);
				neighbor.SaveShot2History();
				neighbor.RedoList.Clear();
			}
		}

		private void miCopy_Click(object sender, EventArgs e)
		{
			this.Chart.Export.Image.Metafile.CopyToClipboard();
		}

		private void miSave_Click(object sender, EventArgs e)
		{
			using (var dialog = new SaveFileDialog
			{
				Title = Properties.Resources.TitleSaveImage,
				Filter = Properties.Resources.FileFilterPng + "|" + Properties.Resources.FileFilterJpg + "|" + Properties.Resources.FileFilterTif + "|" + Properties.Resources.FileFilterGif + "|" + Properties.Resources.FileFilterBmp + "|" + Properties.Resources.FileFilterEmf,
				FilterIndex = 1
			})
			{
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				//It is not clear why this "BufferStyle = BufferStyle.None" is needed but the resulting PNG is missing pixels with
				//the backgroundcolor of the plot surface in some places (i.e. transparent where it should have a color)
				var bufferStyle = this.chart1.Graphics3D.BufferStyle;
				this.chart1.Graphics3D.BufferStyle = BufferStyle.None;
				var outFile = dialog.FileName;
				// The extension chosen in the dialog selects the exporter; an unmatched extension
				// writes nothing.
				var extension = new FileInfo(outFile).Extension.ToLower();
				// The buffer style is restored even when an export fails.
				try
				{
					switch (extension)
					{
						case ".png":
							this.chart1.Export.Image.PNG.Save(outFile);
							break;

						case ".jpg":
						case ".jpeg":
							this.chart1.Export.Image.JPEG.Save(outFile);
							break;

						case ".tif":
						case ".tiff":
							this.chart1.Export.Image.TIFF.Save(outFile);
							break;

						case ".gif":
							this.chart1.Export.Image.GIF.Save(outFile);
							break;

						case ".bmp":
							this.chart1.Export.Image.Bitmap.Save(outFile);
							break;

						case ".pdf":
							this.chart1.Export.Image.PDF.Save(outFile);
							break;

						case ".emf":
							this.chart1.Export.Image.Metafile.Save(outFile);
							break;

						case ".eps":
							this.chart1.Export.Image.EPS.Save(outFile);
							break;

						case ".svg":
							this.chart1.Export.Image.SVG.Save(outFile);
							break;
					}
				}
				finally
				{
					this.chart1.Graphics3D.BufferStyle = bufferStyle;
				}
			}
		}

		private void miPrint_Click(object sender, EventArgs e)
		{
			this.Chart.Printer.Preview();
		}

		private void ContextMenu_Opening(object sender, CancelEventArgs e)
		{
			this.miZoomPrev.Enabled = this.HistorySteps.Count > 0;
			this.miZoomNext.Enabled = this.RedoList.Count > 0;
			// Zoom in has no handler and is always hidden.
			this.miZoomIn.Visible = false;
		}

		protected void GetAxisDrawLabel(YAxis yaxisProperties, GetAxisDrawLabelEventArgs e)
		{
			double label;
			// Only labels that parse as numbers in the current culture are reformatted; other text
			// passes through unchanged.
			if (double.TryParse(e.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out label))
			{
				// The culture format is cloned so changing digits and separator does not alter the
				// thread's culture.
				var format = (NumberFormatInfo)Thread.CurrentThread.CurrentCulture.NumberFormat.Clone();
				format.NumberDecimalDigits = yaxisProperties.LabelDecimalCount;
				format.NumberGroupSeparator = yaxisProperties.LabelUse1000Separator ? Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator : string.Empty;
				e.Text = label.ToString("n", format);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.chart1 = new TChart();
			this.contextMenu = new ContextMenuStrip(this.components);
			this.miZoomIn = new ToolStripMenuItem();
			this.miFullExtent = new ToolStripMenuItem();
			this.miZoomPrev = new ToolStripMenuItem();
			this.miZoomNext = new ToolStripMenuItem();
			this.miSeparator1 = new ToolStripSeparator();
			this.miCopy = new ToolStripMenuItem();
			this.miSave = new ToolStripMenuItem();
			this.miPrint = new ToolStripMenuItem();
			this.miProperties = new ToolStripMenuItem();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// chart1
			// 
			this.chart1.Aspect.View3D = false;
			this.chart1.BackColor = Color.White;
			this.chart1.Dock = DockStyle.Fill;
			this.chart1.Legend.Brush.Gradient.StartColor = SystemColors.Control;
			this.chart1.Location = new Point(0, 0);
			this.chart1.Name = "chart1";
			this.chart1.Panel.Brush.Color = Color.White;
			this.chart1.Panel.Brush.ForegroundColor = Color.White;
			this.chart1.Panel.Brush.Gradient.EndColor = Color.Empty;
			this.chart1.Panel.Brush.Gradient.MiddleColor = Color.Empty;
			this.chart1.Panel.Brush.Gradient.StartColor = Color.Empty;
			this.chart1.Panel.Brush.Gradient.UseMiddle = false;
			this.chart1.Panel.Brush.Gradient.Visible = false;
			this.chart1.Size = new Size(568, 421);
			this.chart1.TabIndex = 0;
			this.chart1.Walls.Back.Brush.Color = Color.White;
			this.chart1.Walls.Back.Brush.Gradient.StartColor = Color.White;
			this.chart1.Walls.View3D = false;
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new ToolStripItem[] {
				this.miZoomIn,
				this.miFullExtent,
				this.miZoomPrev,
				this.miZoomNext,
				this.miSeparator1,
				this.miCopy,
				this.miSave,
				this.miPrint,
				this.miProperties});
			this.contextMenu.Name = "m_Menu";
			this.contextMenu.Size = new Size(177, 252);
			// 
			// miZoomIn
			// 
			this.miZoomIn.Name = "miZoomIn";
			this.miZoomIn.Size = new Size(176, 22);
			this.miZoomIn.Text = "Zoom in";
			// 
			// miFullExtent
			// 
			this.miFullExtent.Name = "miFullExtent";
			this.miFullExtent.Size = new Size(176, 22);
			this.miFullExtent.Text = "Zoom to full extent";
			// 
			// miZoomPrev
			// 
			this.miZoomPrev.Name = "miZoomPrev";
			this.miZoomPrev.Size = new Size(176, 22);
			this.miZoomPrev.Text = "Previous zoom";
			// 
			// miZoomNext
			// 
			this.miZoomNext.Name = "miZoomNext";
			this.miZoomNext.Size = new Size(176, 22);
			this.miZoomNext.Text = "Next zoom";
			// 
			// miSeparator1
			// 
			this.miSeparator1.Name = "miSeparator1";
			this.miSeparator1.Size = new Size(173, 6);
			// 
			// miCopy
			// 
			this.miCopy.Name = "miCopy";
			this.miCopy.Size = new Size(176, 22);
			this.miCopy.Text = "Copy to clipboard";
			// 
			// miSave
			// 
			this.miSave.Name = "miSave";
			this.miSave.Size = new Size(176, 22);
			this.miSave.Text = "Save to image file...";
			// 
			// miPrint
			// 
			this.miPrint.Name = "miPrint";
			this.miPrint.Size = new Size(176, 22);
			this.miPrint.Text = "Print...";
			// 
			// miProperties
			// 
			this.miProperties.Name = "miProperties";
			this.miProperties.Size = new Size(176, 22);
			this.miProperties.Text = "Properties";
			// 
			// ChartControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.chart1);
			this.Name = "ChartControl";
			this.Size = new Size(568, 421);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
