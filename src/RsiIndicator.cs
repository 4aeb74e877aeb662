using System;
using System.Collections.Generic;
using System.Drawing;

namespace AutoBroker
{
	/// <summary>
	/// v(t) = 100 - 100/[1 + [ (avg value up) / (avg value down) ].
	/// </summary>
	/// <typeparam name="AverageType">Which average indicator to use</typeparam>
	public class RsiIndicator<AverageType> : Indicator
		where AverageType : AverageIndicator, new()
	{
		public int RsiLength = 1;
		protected List<float> RsiValues = new List<float>();

		/// <summary>
		/// Creates the indicator and computes its values.
		/// </summary>
		/// <param name="rsiLength">Length of RSI indicator, in sessions.</param>
		/// <param name="values">Stock values.</param>
		public RsiIndicator(int rsiLength, IValues values)
		{
			RsiLength = rsiLength;

			ComputeFor(values);
		}

		#region Indicator Members

		/// <summary>
		/// Computes trend (v(t) = 100 - \frac{100}{1 + avg.u_t / avg.d_t}) for specific value list.
		/// </summary>
		/// <param name="values">IValues for which this value should be computed.</param>
		protected override void ComputeFor(IValues values)
		{
			// For null or empty input RsiValues stays empty, so GetValue throws for any index.
			if (values == null || values.GetNumValues() < 1)
			{
				return;
			}

			AnyValues valuesUp = new AnyValues();
			AnyValues valuesDown = new AnyValues();
			
			// Index 0 has no previous value, so it gets zero up and down moves to keep indices
			// aligned.
			valuesUp.AddValue(new ValueRep(0));
			valuesDown.AddValue(new ValueRep(0));

			float prevValue = values.GetValue(0);

			for (int i = 1; i < values.GetNumValues(); i++)
			{
				float diff = values.GetValue(i) - prevValue;

				// An unchanged price counts as a zero up move.
				if (diff >= 0)
				{
					valuesUp.AddValue(new ValueRep(diff));
					valuesDown.AddValue(new ValueRep(0));
				}
				else
				{
					valuesUp.AddValue(new ValueRep(0));
					valuesDown.AddValue(new ValueRep(-diff));
				}

				prevValue = values.GetValue(i);
			}

			AverageType Up = new AverageType();
			Up.SetAfterNew(RsiLength, valuesUp);

			AverageType Down = new AverageType();
			Down.SetAfterNew(RsiLength, valuesDown);

			for (int i = 0; i < values.GetNumValues(); i++)
			{
				// When the average down move is zero the division gives infinity or NaN, not a
				// bounded value.
				RsiValues.Add(100 - 100 / ( 1 + Up.GetValue(i) / Down.GetValue(i) ));
			}
		}

		/// <summary>
		/// Returns specific value.
		/// </summary>
		/// <param name="index">Index of value to get.</param>
		/// <returns>Value at specific index.</returns>
		public override float GetValue(int index)
		{
			// No range check; out-of-range indices throw, unlike PastToNowRatioIndicator.
			return RsiValues[index];
		}

		/// <summary>
		/// Return number of values.
		/// </summary>
		/// <returns></returns>
		public override int GetNumValues()
		{
			return RsiValues.Count;
		}

		#endregion

		#region Graph

		/// <summary>
		/// Draws computed indicator value in a specific chart.
		/// </summary>
		/// <param name="graph">Graphics-object of this chart.</param>
		/// <param name="color">Color of the line to display.</param>
		/// <param name="valuesNum">Number of values to be taken into account from the last index.</param>
		/// <param name="startX">Starting point of drawing - X value.</param>
		/// <param name="startY">Starting point of drawing - Y value.</param>
		/// <param name="endX">Ending point of drawing - X value.</param>
		/// <param name="endY">Ending point of drawing - Y value.</param>
		/// <param name="minVal">The minimum value of stock (which is equal to beginning - Y coordinate endY).</param>
		/// <param name="maxVal">The maximum value of stock (which is equal to ending - Y coordinate endY).</param>
		public void Draw(Graphics graph, Color color, int valuesNum,
				float startX, float startY,
				float endX, float endY,
				float minVal, float maxVal)
		{
			int currValueIndex = GetNumValues() - 1;

			List<Point> DrawPoints = new List<Point>();

			Point CurrentPoint = new Point();

			// Walks from the newest value backwards; skipped NaN values still use up one slot, so
			// gaps shorten the line.
			for (int i = valuesNum; i > 0; i--)
			{
				if (float.IsNaN(GetValue(currValueIndex)))
				{
					currValueIndex--;
					continue;
				}

				CurrentPoint.X = (int)((float)i / valuesNum * (endX - startX) + startX);
				// Maps minVal to endY and maxVal to startY; maxVal equal to minVal divides by
				// zero.
				CurrentPoint.Y = (int)(endY - (GetValue(currValueIndex) - minVal) / (maxVal - minVal) * (endY - startY));

				// Values outside the min–max range are clipped to the chart edges.
				if (CurrentPoint.Y < startY) CurrentPoint.Y = (int)startY;
				if (CurrentPoint.Y > endY) CurrentPoint.Y = (int)endY;

				DrawPoints.Add(CurrentPoint);

				currValueIndex--;
			}

			// DrawLines needs two points, so nothing is drawn when at most one value was not NaN.
			if (DrawPoints.Count < 2)
			{
				return;
			}

			Point[] DrawPointsArray = new Point[DrawPoints.Count];
			DrawPoints.CopyTo(DrawPointsArray);

			Pen RSIPen = new Pen(color);
			graph.DrawLines(RSIPen, DrawPointsArray);
			RSIPen.Dispose();
		}

		#endregion
	}
}
